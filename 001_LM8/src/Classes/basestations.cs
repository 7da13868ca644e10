using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ICSRRL.Classes
{
    /// <summary>
    /// The licensed stations around a site, as the API server gives them.
    /// </summary>
    public class basestations
    {
        private const string basicColumns = "LICENCE_NO,SITE_ID,LAT,LON,FREQUENCY,BANDWIDTH,EIRP,DEVICE_TYPE,LICENCE_CATEGORY_NAME";
        private readonly int timeoutSeconds;
        private List<MOB_STATION> btsList = new List<MOB_STATION>();

        /// <param name="timeout">the query's time-out, seconds</param>
        public basestations(string timeout)
        {
            timeoutSeconds = int.Parse(timeout);
        }

        /// <summary>
        /// Asks the API for the stations whose FREQUENCY lies in [lowHz, highHz] and keeps those
        /// within radiusMetres of the site. A failed request leaves the list empty.
        /// </summary>
        public void executeQueryByRadius(Constants.WebRequestMode mode, string lowHz, string highHz, MOB_STATION site, double radiusMetres)
        {
            string url = GlobalConfig.apiMainLink + "/MOB_STATION?transform=1&filter=FREQUENCY,bt," + lowHz + "," + highHz;
            if (mode == Constants.WebRequestMode.BasicData)
                url += "&columns=" + basicColumns;
            btsList = new List<MOB_STATION>();
            string json = JSON_TEST.GET(url, timeoutSeconds);
            if (json == null)
                return;

            foreach (MOB_STATION station in JObject.Parse(json)["MOB_STATION"].ToObject<List<MOB_STATION>>())
                if (site.distanceKm(station) * 1e3 <= radiusMetres)
                    btsList.Add(station);
        }

        /// <summary>
        /// Gives each Rx device without EIRP the EIRP of the Tx device of its licence.
        /// </summary>
        public void updateRxPowerFromTxPower()
        {
            foreach (MOB_STATION rx in btsList.Where(s => s.DEVICE_TYPE == "R" && string.IsNullOrEmpty(s.EIRP)))
            {
                MOB_STATION tx = btsList.FirstOrDefault(s => s.DEVICE_TYPE == "T" && s.LICENCE_NO == rx.LICENCE_NO && !string.IsNullOrEmpty(s.EIRP));
                if (tx != null)
                    rx.EIRP = tx.EIRP;
            }
        }

        public List<MOB_STATION> getBtsList()
        {
            return btsList;
        }

        public int getBtsListCount()
        {
            return btsList.Count;
        }

        public void addDevicesToList(List<MOB_STATION> list)
        {
            btsList.AddRange(list);
        }
    }
}
