/*
 * Checks StringReference, which hands back the first instance it saw of each string value so that
 * equal strings share one object, and its static Disabled switch.
 */
using Editor.Domain.Common.StringCache;
using Xunit;

namespace Editor.Tests.Domain
{
    /// <summary>
    /// One shared instance per string value (Disabled is static: these run in one class).
    /// </summary>
    public class StringReferenceTests
    {
        private static string Fresh(string aText)
        {
            // A new instance with the same characters, so each call gives a distinct object rather
            // than the one shared literal.
            return new string(aText.ToCharArray());
        }

        [Fact]
        public void GetReference_HandsOutTheFirstInstanceOfAValue()
        {
            StringReference cache = new StringReference();
            string first = Fresh("关键词");
            string second = Fresh("关键词");
            Assert.Same(first, cache.GetReference(first));
            Assert.Same(first, cache.GetReference(second));
            string swapped = Fresh("关键词");
            // SwapReference replaces the variable's instance with the stored one.
            cache.SwapReference(ref swapped);
            Assert.Same(first, swapped);
            Assert.True(cache.Existe("关键词"));
            Assert.False(cache.Existe("其他"));
            // Keeps first reachable until every check above has run.
            System.GC.KeepAlive(first);
        }

        [Fact]
        public void GetReference_PassesNullEmptyAndDisabledThrough()
        {
            StringReference cache = new StringReference();
            Assert.Null(cache.GetReference(null));
            Assert.Equal("", cache.GetReference(""));
            // Empty text is returned without being stored.
            Assert.False(cache.Existe(""));
            try
            {
                StringReference.Disabled = true;
                string text = Fresh("abc");
                Assert.Same(text, cache.GetReference(text));
                Assert.False(cache.Existe("abc"));
            }
            finally
            {
                // Disabled is static, so it is reset even when an assert fails; otherwise later
                // GetReference calls would bypass the cache.
                StringReference.Disabled = false;
            }
        }
    }
}
