namespace EvvoTia
{
    /// <summary>
    /// What a worklist run does with its acquisition and data analysis methods.
    /// </summary>
    public enum EnumRunType
    {
        AcquisitionOnly = 0,
        DataAnalysisOnly = 1,
        AcquisitionAndDataAnalysis = 2,
    }
}
