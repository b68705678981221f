namespace InqueryGUI
{
    /// <summary>
    /// Slots of the supplier array that searchSupplier fills and InquireGUI reads.
    /// </summary>
    public enum eSuppCompanyInfo
    {
        Foretagsnamn,
        Postadress,
        Postnr,
        Ort,
        Kontaktnamn,
        Telefon,
        Fax,
        Epost
    }
}
