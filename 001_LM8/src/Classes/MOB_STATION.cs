using System;
using System.Globalization;

namespace ICSRRL.Classes
{
    /// <summary>
    /// A radio device of a licence (a row of the API's MOB_STATION table), or a proposed one.
    /// </summary>
    public class MOB_STATION
    {
        public string LICENCE_NO { get; set; }
        public string SITE_ID { get; set; }
        public string LAT { get; set; }
        public string LON { get; set; }
        /// <summary>Hz.</summary>
        public string FREQUENCY { get; set; }
        /// <summary>The paired frequency, Hz.</summary>
        public string PFREQUENCY { get; set; }
        /// <summary>Hz.</summary>
        public string BANDWIDTH { get; set; }
        /// <summary>W.</summary>
        public string EIRP { get; set; }
        /// <summary>"T" transmitter, "R" receiver.</summary>
        public string DEVICE_TYPE { get; set; }
        public string LICENCE_CATEGORY_NAME { get; set; }

        public MOB_STATION()
        {
        }

        public MOB_STATION(string frequency, string lat, string lon, string eirp, string bandwidth, string siteId, string deviceType)
        {
            FREQUENCY = frequency;
            LAT = lat;
            LON = lon;
            EIRP = eirp;
            BANDWIDTH = bandwidth;
            SITE_ID = siteId;
            DEVICE_TYPE = deviceType;
        }

        /// <summary>
        /// Great-circle distance to another station, km.
        /// </summary>
        public double distanceKm(MOB_STATION other)
        {
            double lat1 = toDouble(LAT) * Math.PI / 180, lat2 = toDouble(other.LAT) * Math.PI / 180;
            double dLat = lat2 - lat1, dLon = (toDouble(other.LON) - toDouble(LON)) * Math.PI / 180;
            double a = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Pow(Math.Sin(dLon / 2), 2);
            return 2 * 6371.0 * Math.Asin(Math.Min(1, Math.Sqrt(a)));
        }

        /// <summary>
        /// True when the two frequencies are less than freqHz apart and the two stations at most
        /// km apart.
        /// </summary>
        public bool isWithinFD(MOB_STATION other, double freqHz, double km)
        {
            return Math.Abs(toDouble(FREQUENCY) - toDouble(other.FREQUENCY)) < freqHz && distanceKm(other) <= km;
        }

        /// <summary>
        /// A numeric column as a number.
        /// </summary>
        internal static double toDouble(string value)
        {
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }
    }
}
