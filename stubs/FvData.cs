// Stand-in for the vision library's data types (FVDATASLib), written from GSBlob's calls: a rectangle,
// a point, a search result and a group of blob results, each an interface with its class.
using System.Collections.Generic;

namespace FVDATASLib
{
    public interface FvRectangle
    {
        double xs { get; set; }
        double ys { get; set; }
        double xe { get; set; }
        double ye { get; set; }
    }

    public class FvRectangleClass : FvRectangle
    {
        public double xs { get; set; }
        public double ys { get; set; }
        public double xe { get; set; }
        public double ye { get; set; }
    }

    public interface FvPoint
    {
        double x { get; set; }
        double y { get; set; }
    }

    public class FvPointClass : FvPoint
    {
        public double x { get; set; }
        public double y { get; set; }
    }

    public interface FvSearchResult
    {
        double x { get; set; }
        double y { get; set; }
    }

    public class FvSearchResultClass : FvSearchResult
    {
        public double x { get; set; }
        public double y { get; set; }
    }

    public interface FvBlobResultGroup
    {
    }

    public class FvBlobResultGroupClass : FvBlobResultGroup
    {
        // The blobs in the order the blob tool arranged them.
        internal List<FvBlobResult> Blobs = new List<FvBlobResult>();
    }

    // One blob: its area in pixels, centre of gravity and bounding box (inclusive).
    internal class FvBlobResult
    {
        public int Area, Xs, Ys, Xe, Ye;
        public double Cx, Cy;
    }
}
