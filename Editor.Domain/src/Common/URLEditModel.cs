/*
 * URLEditHelper reads URLOpt to pick the operation and URLString as its text.
 */
using Editor.Domain.CommEnum;
using System.Collections.Generic;

namespace Editor.Domain.Common
{
    public class URLEditModel
    {
        public List<string> Coloums { get; set; }

        public string URLString { get; set; }

        public EURLEditOpt URLOpt { get; set; }
    }
}
