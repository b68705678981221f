/*
 * Holds a row and index pair. It is filled either through range-checked properties or straight
 * from a two-element array, and -1 in both fields marks no destination.
 */
namespace Optimization
{
    internal struct BeamPosition
    {
        #region Public Properties

        public int Row
        {
            get
            {
                return _row;
            }
            set
            {
                // Values of 1000 or more are silently ignored and the old value stays, so 999 is
                // stored but 1000 is not; negatives pass.
                if (value < 1000) _row = value;
            }
        }

        public int Index
        {
            get
            {
                return _index;
            }
            set
            {
                if (value < 1000) _index = value;
            }
        }

        #endregion Public Properties

        #region Public Methods

        public void SetDestination(int[] destination)
        {
            // Skips the 1000 limit of the setters and needs an array of at least two elements.
            _row = destination[0];
            _index = destination[1];
        }

        public void UnsetDestination()
        {
            _row = -1;
            _index = -1;
        }

        #endregion Public Methods

        #region Private Variables

        private int _row;
        private int _index;

        #endregion Private Variables
    }
}
