namespace ICSRRL.Classes
{
    public static class Constants
    {
        /// <summary>
        /// What a station query asks the API for.
        /// </summary>
        public enum WebRequestMode
        {
            /// <summary>The stations' basic columns only.</summary>
            BasicData
        }
    }
}
