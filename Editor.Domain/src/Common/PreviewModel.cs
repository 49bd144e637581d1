
/*
 * Plain field containers for preview content and a price edit setting. Their constructors start
 * every string field as empty rather than null.
 */
namespace Editor.Domain.Common
{
	public class IdeaPreviewModel
	{
		public string Desc1;

		public string Desc2;

		/// <summary>
		/// Chooses the layout in PreviewHelper.PreviewIdea: LeftDesc, LeftLink or Right.
		/// </summary>
		public IdeaPreviewPost Post;

		public string ShowUrl;

		public string Title;

		public string VisitUrl;

		public IdeaPreviewModel()
		{
			Desc1 = "";
			Desc2 = "";
			ShowUrl = "";
			Title = "";
			VisitUrl = "";
		}
	}

	public class SublinkPreviewModel
	{
		/// <summary>
		/// Each text slot pairs with the URL field after it; PreviewSublink shows a slot only when
		/// its text is non-empty.
		/// </summary>
		public string Des1;

		public string Des1URL;

		public string Des2;

		public string Des2URL;

		public string Des3;

		public string Des3URL;

		public string Des4;

		public string Des4URL;

		public string Des5;

		public string Des5URL;

		public IdeaPreviewPost Post;

		public SublinkPreviewModel()
		{
			Des1 = "";
			Des1URL = "";
			Des2 = "";
			Des2URL = "";
			Des3 = "";
			Des3URL = "";
			Des4 = "";
			Des4URL = "";
			Des5 = "";
			Des5URL = "";
		}
	}

	public class PriceEditModel
	{
		public PriceStepDirection Direction;

		public double MaxValue;

		public double MinValue;

		public PriceUnit Unit;

		public double Value;

		/// <summary>Ctor</summary>
		public PriceEditModel()
		{
			MaxValue = -1.0;
			MinValue = -1.0;
			Value = -1.0;
		}
	}
}
