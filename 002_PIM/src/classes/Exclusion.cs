namespace classes
{
    /// <summary>
    /// An excluded frequency and the offset around it, MHz.
    /// </summary>
    public class Exclusion
    {
        public double freq;
        public double offset;

        public Exclusion(double freq, double offset)
        {
            this.freq = freq;
            this.offset = offset;
        }
    }
}
