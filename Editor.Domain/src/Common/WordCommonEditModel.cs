/*
 * Carries CommonString, a Coloums list and a NeedBackup flag as plain data with no behavior.
 */
using System.Collections.Generic;

namespace Editor.Domain.Common
{
    public class WordCommonEditModel
    {

        public List<string> Coloums { get; set; }

        public string CommonString { get; set; }

        public bool NeedBackup { get; set; }

    }
}
