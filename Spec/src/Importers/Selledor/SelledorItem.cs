/*
 * Holds one imported line as raw text fields, with no parsing or validation.
 */
namespace Spec.Importers.Selledor
{
    public class SelledorItem
    {
        public string ArticleNumber;
        public string Profile;
        public string Dimension;
        public string Length;
        public string Amount;
        /// <summary>
        /// Littra starts as an empty string, while every other field starts null until assigned.
        /// </summary>
        public string Littra = string.Empty;
        public string Quality;
        public string Weight;
        public string Surface;
        public string VelmeNixWeight;
        public string VelmeNixSurface;
        public string CutType;
        public string CutAngleA;
        public string CutAngleB;
        public string ExternalData;    
    }
}
