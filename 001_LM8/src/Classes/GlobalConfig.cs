using System.Configuration;

namespace ICSRRL.Classes
{
    /// <summary>
    /// Program wide settings.
    /// </summary>
    public static class GlobalConfig
    {
        /// <summary>
        /// Base address of the API server.
        /// </summary>
        public static string apiMainLink;

        /// <summary>
        /// Restores the defaults of GlobalConfig and CullConfig. An empty link takes apiMainLink
        /// from the program's config file.
        /// </summary>
        public static void ResetAll(string link)
        {
            apiMainLink = string.IsNullOrEmpty(link) ? ConfigurationManager.AppSettings["apiMainLink"] : link;

            CullConfig.band_id = 0;
            CullConfig.freq_dist_combo_id = 0;
            CullConfig.ch_number_limit = 5;
            CullConfig.prop_channel_bw = 12500;
            CullConfig.propSite = new MOB_STATION();
            CullConfig.setLatLon(0, 0);
            CullConfig.SetCullRadius(0);
            CullConfig.SetCullFreqRange(0);
            CullConfig.SetLowDuplex(0, 0, 0);
            CullConfig.SetHighDuplex(0, 0, 0);
        }
    }
}
