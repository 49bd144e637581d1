/*
 * Holds two lists of long ids, plain and exact, both created empty by the constructor.
 */
using System.Collections.Generic;
namespace Editor.Domain.Common
{
    public class AddNegativeWordModel
    {
        public List<long> Negative;
        public List<long> ExactNegative;

        public AddNegativeWordModel()
        {
            Negative = new List<long>();
            ExactNegative = new List<long>();
        }
    }
}
