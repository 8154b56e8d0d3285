namespace Common
{
    public static class StringHelpers
    {
        /// <summary>
        /// The words of a text: the parts between white space.
        /// </summary>
        public static string[] GetWords(string text)
        {
            return (text ?? "").Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
