namespace ConCalculator.Serialization
{
    /// <summary>
    /// What GetClass.DeserializeXML returns: the object read, or the error and the XML that failed.
    /// </summary>
    class DeserializedObject
    {
        #region properties

        public bool IsError { get; set; }
        public string ErrorMessage { get; set; }
        public object SerializedXML { get; set; }
        public string ErrorXML { get; set; }

        #endregion
    }
}
