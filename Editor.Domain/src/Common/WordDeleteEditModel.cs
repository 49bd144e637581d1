/*
 * Carries a Coloums list and a NeedBackup flag, with no other data.
 */
using System.Collections.Generic;

namespace Editor.Domain.Common
{
    public class WordDeleteEditModel
    {

        public List<string> Coloums { get; set; }

        public bool NeedBackup { get; set; }

    }
}
