using Editor.Domain.CommEnum;
using System;
using System.Text.RegularExpressions;


namespace Editor.Domain.Common
{
    public class WordEditHelper
    {

        #region word insert        
        /// <summary>
        /// Insertion is plain concatenation with no separator, and a null string counts as empty.
        /// For example, aInput "abc" with aInsertment "-" and Both gives "-abc-". A position
        /// outside the three cases returns Result false with NewValue empty.
        /// </summary>
        public static WordEditResult WordEditInsert(string aInput,string aInsertment,EWordInsertPost aPost)
        {
            try
            {
                WordEditResult result = new WordEditResult();
                switch (aPost)
                {
                    case EWordInsertPost.Start:
                        {
                            result.NewValue = aInsertment + aInput;
                            result.Result = true;                            
                        }
                        break;
                    case EWordInsertPost.End:
                        {
                            result.NewValue = aInput+ aInsertment;
                            result.Result = true;                            
                        }
                        break;
                    case EWordInsertPost.Both:
                        {
                            result.NewValue = aInsertment + aInput + aInsertment;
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


        public static WordEditResult WordEditInsertHttp(string aInput, string aInsertment, EWordInsertPost aPost)
        {
            try
            {                

                string schemePrefix = "";
                string aInputNew = aInput;
                // A null aInput throws here, and the method returns null.
                if (aInput.StartsWith("http://"))
                {
                    schemePrefix = "http://";
                    aInputNew = aInput.Substring(schemePrefix.Length);
                                        
                }

                if (aInput.StartsWith("https://"))
                {
                    schemePrefix = "https://";
                    aInputNew = aInput.Substring(schemePrefix.Length);
                }


                WordEditResult result = new WordEditResult();

                switch (aPost)
                {
                    case EWordInsertPost.Start:
                        {
                            result.NewValue = aInsertment + aInputNew;
                            result.Result = true;
                        }
                        break;
                    case EWordInsertPost.End:
                        {
                            result.NewValue = aInputNew + aInsertment;
                            result.Result = true;
                        }
                        break;
                    case EWordInsertPost.Both:
                        {
                            result.NewValue = aInsertment + aInputNew + aInsertment;
                            result.Result = true;
                        }
                        break;
                    default:
                        break;
                }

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
        /// Performs the same concatenation as WordEditInsert, with no scheme handling.
        /// </summary>
        public static WordEditResult WordEditInsertWithoutHttp(string aInput, string aInsertment, EWordInsertPost aPost)
        {
            try
            {
                WordEditResult result = new WordEditResult();

                switch (aPost)
                {
                    case EWordInsertPost.Start:
                        {
                            result.NewValue = aInsertment + aInput;
                            result.Result = true;
                        }
                        break;
                    case EWordInsertPost.End:
                        {
                            result.NewValue = aInput + aInsertment;
                            result.Result = true;
                        }
                        break;
                    case EWordInsertPost.Both:
                        {
                            result.NewValue = aInsertment + aInput + aInsertment;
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

        #endregion

        #region word replace  


        /// <summary>
        /// Tests and replaces with the static Regex methods, using aRegex's pattern text and
        /// options. Regex.Replace therefore expands $-style group references in aReplacement.
        /// Result is true on any match, even when the text comes out unchanged; for example, "foo"
        /// with pattern "o+" and replacement "0" gives "f0".
        /// </summary>
        public static WordEditResult WordEditReplace(string aInput, string aReplacement,Regex aRegex)
        {
            try
            {
                WordEditResult result = new WordEditResult();

                // Null or empty input counts as no match and keeps NewValue empty.
                if (string.IsNullOrEmpty(aInput))
                {
                    result.Result = false;  
                    return result;
                }

                if (Regex.Match(aInput, aRegex.ToString(), aRegex.Options).Success)
                {
                    result.NewValue = Regex.Replace(aInput, aRegex.ToString(), aReplacement,aRegex.Options);
                    result.Result = true;
                }
                else {                
                    result.Result = false;
                }

                return result;

            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
                return null;
            }
        }


        public static WordEditResult WordEditReplaceHttp(string aInput, string aReplacement, Regex aRegex)
        {
            try
            { 
                WordEditResult result = new WordEditResult();

                if (string.IsNullOrEmpty(aInput))
                {
                    result.Result = false;
                    return result;
                }

                if (Regex.Match(aInput, aRegex.ToString(), aRegex.Options).Success)
                {
                    result.NewValue = Regex.Replace(aInput, aRegex.ToString(), aReplacement, aRegex.Options);


                    // Unlike the other false cases, NewValue here holds the replaced text, which
                    // equals aInput.
                    if (result.NewValue.Equals(aInput) ) {
                        result.Result = false;
                        return result;
                    }                   


                    if (!result.NewValue.StartsWith("http://") && !result.NewValue.StartsWith("https://"))
                    {                        
                        result.NewValue = "http://" + result.NewValue;                        
                    }

                    if (!result.NewValue.Equals(aInput)) {
                        result.Result = true;
                    }

                }
                else
                {
                    result.Result = false;
                }

                return result;

            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
                return null;
            }
        }

        #endregion



        #region word common

        /// <summary>
        /// aInput is not read; the value becomes aCommonment with Result true, even when
        /// aCommonment is null or empty.
        /// </summary>
        public static WordEditResult WordEditCommon(string aInput, string aCommonment)
        {
            try
            {
                WordEditResult result = new WordEditResult();


                result.NewValue = aCommonment;
                result.Result = true;
              
                return result;

            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
                return null;
            }
        }

        public static WordEditResult WordEditCommonHttp(string aInput, string aCommonment)
        {
            try
            {
                WordEditResult result = new WordEditResult();

                result.NewValue = aCommonment;
                result.Result = true;

                if (!string.IsNullOrEmpty(result.NewValue) && !result.NewValue.StartsWith("http://") && !result.NewValue.StartsWith("https://"))
                {
                    result.NewValue = "http://" + result.NewValue;                    
                }

                return result;

            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
                return null;
            }
        }

        #endregion
        
    }
}
