/*
 * Carries InsertString, an EWordInsertPost position, a Coloums list and a NeedBackup flag as plain
 * data.
 */
using Editor.Domain.CommEnum;
using System.Collections.Generic;

namespace Editor.Domain.Common
{
    public class WordInsertEditModel
    {



        public List<string> Coloums { get; set; }


        public string InsertString { get; set; }

        public EWordInsertPost Post { get; set; }

        public bool NeedBackup { get; set; }


    }
}
