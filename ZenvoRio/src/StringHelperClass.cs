namespace ZenvoRio
{
    public static class StringHelperClass
    {
        /// <summary>
        /// The string's UTF-8 bytes, as Java's String.getBytes() gives them.
        /// </summary>
        public static byte[] GetBytes(string s)
        {
            return System.Text.Encoding.UTF8.GetBytes(s);
        }
    }
}
