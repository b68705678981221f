using System.Data;
using System.Linq;

namespace Util
{
    /// <summary>
    /// Geometry used for surfaces, plate weights and cut angles. Lengths are in mm; with
    /// squareMeters the areas come back in m² instead of mm².
    /// </summary>
    public static class Math
    {
        /// <summary>Cut types whose cut runs across the width of the profile instead of its height.</summary>
        private static readonly string[] WidthCutTypes = { "F", "G", "H", "I", "N", "O", "P", "Q", "R" };

        /// <summary>Area of a circle with the given diameter.</summary>
        public static float GetCircleArea(float diameter, bool squareMeters)
        {
            var area = (float)(System.Math.PI * diameter * diameter / 4);
            return squareMeters ? area / 1000000 : area;
        }

        /// <summary>Area of the round edge of a disc: circumference times thickness, in mm².</summary>
        public static float GetCircleEdgeArea(float thickness, float diameter)
        {
            return (float)(System.Math.PI * diameter * thickness);
        }

        /// <summary>Area of a right-angled triangle with the given legs.</summary>
        public static float GetTriangleArea(float height, float width, bool squareMeters)
        {
            float area = height * width / 2;
            return squareMeters ? area / 1000000 : area;
        }

        /// <summary>
        /// Edge area of a triangle of the given height over the length, with its top kma from one
        /// end: the perimeter times the thickness, in mm² / 1000.
        /// </summary>
        public static float GetTriangleEdgeArea(float height, float length, float kma, float thickness)
        {
            double perimeter = length + GetHypotenuse(kma, height) + GetHypotenuse(length - kma, height);
            return (float)(perimeter * thickness / 1000);
        }

        public static double GetHypotenuse(double a, double b)
        {
            return System.Math.Sqrt(a * a + b * b);
        }

        /// <summary>
        /// The height of the profile that a cut of the given type runs across, from profileData
        /// (table "pData"); 0 when the profile is not there.
        /// </summary>
        public static double GetHeight(string profile, string dimension, string cutType, DataSet profileData)
        {
            string column = WidthCutTypes.Contains(cutType) ? "bredd" : "hojd";
            DataRow row = profileData?.Tables["pData"]?.Rows.Cast<DataRow>()
                .FirstOrDefault(r => r["profil"].ToString() == profile && r["dimension"].ToString() == dimension);
            return row == null || row[column] == System.DBNull.Value ? 0 : System.Convert.ToDouble(row[column]);
        }

        /// <summary>The angle, in degrees, of a cut that runs mm along the beam over the height.</summary>
        public static double MmTOdegrees(double mm, double height)
        {
            return System.Math.Round(System.Math.Atan(mm / height) * 180 / System.Math.PI, 1);
        }

        /// <summary>How far along the beam, in whole mm, a cut of the given angle runs over the height.</summary>
        public static double DegreesTOmm(double degrees, double height)
        {
            return System.Math.Round(System.Math.Tan(degrees * System.Math.PI / 180) * height);
        }
    }
}
