/*
 * Keeps workorder text fields and a list of five-beam setups, each keyed by an optimization index,
 * in a serializable object. AddOptimizationSetup updates the entry whose index matches or appends
 * a new one. GetOptimizationSetup copies the first matching entry's beams into a five-element
 * array. Both methods create the list when it is null, so either one can be called first.
 */
using System;
using System.Collections;

namespace VelmeNix.Extended
{
    [Serializable]
    public class Ext
    {
        //Setup
        public ArrayList beamSetup;

        //Workorder            
        public string workorderHeading;
        public string customer;
        public string deliveryTime;
        public string workorderRemark;

        public Ext()
        {              
        }

        public void AddOptimizationSetup(int optIndex, string beam1, string beam2, string beam3, string beam4, string beam5)
        {
            bool found = false;

            if (beamSetup == null)
            {
                beamSetup = new ArrayList();
            }

            // The foreach casts each element to BeamSetup, so any other object type placed in the
            // public list throws an InvalidCastException here.
            foreach (BeamSetup setup in beamSetup)
            {
                if (setup.optIndex == optIndex)
                {
                    // BeamSetup is a class, so assigning to setup changes the object stored in the
                    // list itself.
                    setup.Beam1 = beam1;
                    setup.Beam2 = beam2;
                    setup.Beam3 = beam3;
                    setup.Beam4 = beam4;
                    setup.Beam5 = beam5;

                    found = true;
                    break;
                }                
            }

            if (found == false)
            {
                BeamSetup newSetup = new BeamSetup();
                newSetup.optIndex = optIndex;
                newSetup.Beam1 = beam1;
                newSetup.Beam2 = beam2;
                newSetup.Beam3 = beam3;
                newSetup.Beam4 = beam4;
                newSetup.Beam5 = beam5;

                beamSetup.Add(newSetup);
            }
        }

        public string[] GetOptimizationSetup(int optIndex)
        {
            // Slots stay null when no entry matches, including when the list is empty.
            string[] setupValues = new string[5];

            if (beamSetup == null)
            {
                beamSetup = new ArrayList();
            }

            foreach (BeamSetup setup in beamSetup)
            {
                if (setup.optIndex == optIndex)
                {
                   // Indices 0 to 4 follow the beam parameter order of AddOptimizationSetup, so
                   // AddOptimizationSetup(3, "a", "b", "c", "d", "e") makes
                   // GetOptimizationSetup(3) return {"a", "b", "c", "d", "e"}.
                   setupValues[0] = setup.Beam1;
                   setupValues[1] = setup.Beam2;
                   setupValues[2] = setup.Beam3;
                   setupValues[3] = setup.Beam4;
                   setupValues[4] = setup.Beam5;
                   break;
                }
            }

            return setupValues;
        }
    }

    //Setup
    [Serializable]
    public class BeamSetup
    {
        public string Beam1;
        public string Beam2;
        public string Beam3;
        public string Beam4;
        public string Beam5;
        public int saw;
        public int over;
        /// <summary>
        /// Both methods match entries on this key.
        /// </summary>
        public int optIndex;
    }
}
