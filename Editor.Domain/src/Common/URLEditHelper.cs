/*
 * Applies a URL edit chosen by URLEditModel.URLOpt to one string value and reports it as a
 * URLEditResult. URLEdit and URLEditHttp dispatch the same way except in the URL case, where
 * URLEditHttp goes through URLChangeHttps to keep or add a scheme. Each method catches every
 * exception, logs it and returns null. Callers therefore see null for a failure and Result false
 * for a value that was left unchanged.
 */
using Editor.Domain.CommEnum;
using System;

using Pro.Common;
using System.Windows;

namespace Editor.Domain.Common
{
    public class URLEditHelper
    {
        /// <summary>
        /// Append concatenates with no separator, and a null aInput counts as empty. An EURLEditOpt
        /// value not listed falls to default and returns an empty NewValue with Result false.
        /// </summary>
        public static URLEditResult URLEdit(string aInput, URLEditModel aModel)
        {
            try
            {
                URLEditResult result = new URLEditResult();
                switch (aModel.URLOpt)
                {
                    case EURLEditOpt.URL: {
                            result = URLChange(aInput, aModel.URLString);
                    }
                        break;
                    case EURLEditOpt.Append: {
                            result.NewValue = aInput+ aModel.URLString;
                            result.Result = true;
                        }
                        break;
                    case EURLEditOpt.Parameter: {
                            result = URLParamChange(aInput, aModel.URLString);
                        }
                        break;
                    // Delete sets Result true with an empty value, unlike the default case, which
                    // returns an empty value with Result false.
                    case EURLEditOpt.Delete: {
                            result.NewValue = "";
                            result.Result = true;
                        }
                        break;
                  
                    default:
                        break;
                }
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);                
                return null;
            }
        }



        public static URLEditResult URLEditHttp(string aInput, URLEditModel aModel)
        {
            try
            {
                URLEditResult result = new URLEditResult();
                switch (aModel.URLOpt)
                {
                    case EURLEditOpt.URL:
                        {
                            result = URLChangeHttps(aInput, aModel.URLString);
                        }
                        break;
                    case EURLEditOpt.Append:
                        {
                            result.NewValue = aInput + aModel.URLString;
                            result.Result = true;
                        }
                        break;
                    case EURLEditOpt.Parameter:
                        {
                            result = URLParamChange(aInput, aModel.URLString);
                        }
                        break;
                    case EURLEditOpt.Delete:
                        {
                            result.NewValue = "";
                            result.Result = true;
                        }
                        break;

                    default:
                        break;
                }
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
                return null;
            }
        }


        /// <summary>
        /// The whole value is replaced by aUrl; the old value aInput is not read.
        /// </summary>
        private static URLEditResult URLChange(string aInput,string aUrl) {
            try
            {
              
                // Result is true even when aUrl is null or empty.
                return new URLEditResult() {NewValue = aUrl,Result = true };

            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
                return null;
            }
        }

        private static URLEditResult URLChangeHttps(string aInput, string aUrl)
        {
            try
            {                
                string schemePrefix = "";
                if (aInput != null && aInput.StartsWith("https://"))
                {
                    schemePrefix = "https://";
                    var orgValue = aInput.Substring(schemePrefix.Length);
                }

                if (aInput != null && aInput.StartsWith("https://"))
                {
                    schemePrefix = "https://";
                    var orgValue = aInput.Substring(schemePrefix.Length);
                }


                URLEditResult result = new URLEditResult();
                result.NewValue = aUrl;
                result.Result = true;

                if (!string.IsNullOrEmpty(result.NewValue) && !result.NewValue.StartsWith("http://") && !result.NewValue.StartsWith("https://"))
                {
                    if (!string.IsNullOrEmpty(schemePrefix))
                    {
                        result.NewValue = schemePrefix + result.NewValue;
                    }
                    else
                    {
                        result.NewValue = "http://" + result.NewValue;
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Removes the query parameter named aKey from aInput; Result is false when nothing changed.
        /// </summary>
        private static URLEditResult URLParamChange(string aInput, string aKey)
        {
            try
            {
                URLEditResult result = new URLEditResult();

                String keyProperty = aKey;

              
                string inspect = MyTools.RemoveQueryFromUrl(aInput, keyProperty);
                // Unchanged output means nothing was removed. NewValue is then left empty, so
                // callers must check Result before using NewValue.
                if (inspect == aInput)
                {
                    result.Result = false;
                    return result;
                }
                result.NewValue = inspect;
                result.Result = true;
                return result;

            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
                return null;
            }
        }


    }
}
