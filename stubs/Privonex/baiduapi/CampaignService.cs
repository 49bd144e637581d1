// Stand-in for the ad platform's campaign (plan) service (Privonex.baiduapi.CampaignService): no
// network and no platform behind it. Added campaigns are accepted and each gets the next id (the last
// id handed out is kept in IdFile, so ids keep rising between runs); an update is accepted when every
// campaign has an id, and refused (status 2) when one has none, as the platform knows no such campaign.
using System;
using System.Collections.Generic;
using System.IO;
using Privonex.baiduapi.Model;

namespace Privonex.baiduapi.Model
{
    /// <summary>
    /// A campaign (plan) as it is sent: its values as the editor keeps them, negative words as words.
    /// </summary>
    public class CampaignType
    {
        public long campaignId { get; set; }
        public string campaignName { get; set; }
        public double budget { get; set; }
        public bool pause { get; set; }
        public string regionTarget { get; set; }
        public string schedule { get; set; }
        public List<string> negativeWords { get; set; }
        public List<string> exactNegativeWords { get; set; }
        public string excludeIp { get; set; }
        public int showProb { get; set; }
        public int bidPrefer { get; set; }
        public double priceRatio { get; set; }
        public double pcPriceRatio { get; set; }
    }
}

namespace Privonex.baiduapi
{
    public class CampaignService
    {
        /// <summary>
        /// The file that keeps the last campaign id handed out.
        /// </summary>
        public static string IdFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "CampaignId.txt");

        private static readonly object mLock = new object();

        public CampaignService(ApiHeader aHeader)
        {
        }

        /// <summary>
        /// Accepts aCampaigns, each with the next id; the answer's data are the campaigns in order.
        /// </summary>
        public ApiResult<CampaignType> addCampaign(List<CampaignType> aCampaigns)
        {
            lock (mLock)
            {
                long last = File.Exists(IdFile) ? long.Parse(File.ReadAllText(IdFile)) : 0;
                foreach (CampaignType campaign in aCampaigns)
                {
                    campaign.campaignId = ++last;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(IdFile));
                File.WriteAllText(IdFile, last.ToString());
            }
            return Answer(aCampaigns, null);
        }

        /// <summary>
        /// Accepts aCampaigns when each has an id; else refuses them all.
        /// </summary>
        public ApiResult<CampaignType> updateCampaign(List<CampaignType> aCampaigns)
        {
            CampaignType unknown = aCampaigns.Find(c => c.campaignId <= 0);
            return Answer(aCampaigns, unknown == null ? null : new ApiResFailure { code = 2, content = "campaignId", message = "no campaign " + unknown.campaignName });
        }

        private static ApiResult<CampaignType> Answer(List<CampaignType> aCampaigns, ApiResFailure aFailure)
        {
            if (aFailure != null)
            {
                return new ApiResult<CampaignType> { status = ResultStatus.Fail, header = new ApiResHeader { status = 2, failures = new List<ApiResFailure> { aFailure } } };
            }
            return new ApiResult<CampaignType>
            {
                status = ResultStatus.Success,
                header = new ApiResHeader { failures = new List<ApiResFailure>() },
                body = new ApiResBody<CampaignType> { data = aCampaigns }
            };
        }
    }
}
