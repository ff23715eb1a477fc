/*
 * Lists the instrument models the tool can collect measurements from.
 */
namespace DSCTool
{
    public enum CollectDataType
    {
        AdamScaleCBK32,
        TSICombustionAnalyzerCA_6203_EU,
    }
}
