/*
 * Selects how incoming readings are sampled: either Avg or nTh.
 */
namespace DSCTool
{
    public enum CollectMode
    {
        Avg,
        nTh,
    }
}
