namespace WallpaperChanger
{
    /// <summary>
    /// Linear map between a source range and a destination range of coordinates.
    /// </summary>
    internal class Scaler
    {
        private int _srcLow;
        private int _srcHigh;
        private int _destLow;
        private int _destHigh;

        public Scaler(int srcLow, int srcHigh, int destLow, int destHigh)
        {
            _srcLow = srcLow;
            _srcHigh = srcHigh;
            _destLow = destLow;
            _destHigh = destHigh;
        }

        /// <summary>
        /// Returns the source coordinate that the destination coordinate comes from.
        /// </summary>
        public int SrcFromDest(int dest)
        {
            if (_destHigh == _destLow)
                return _srcLow;

            return _srcLow + (int)((long)(dest - _destLow) * (_srcHigh - _srcLow) / (_destHigh - _destLow));
        }
    }
}
