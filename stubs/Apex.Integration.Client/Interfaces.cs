// Stand-in for the sketch host's client library, which can't be had here (see README): the
// types that the program reads, with only the members that it calls.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Apex.Integration.Client
{
    public interface ISketchClient
    {
        ISketch OpenToPage(string path, int page);
        ISketch NewAs(string path);
        ISketch New();
        bool IsAppRunning { get; }
        void Exit();
    }

    public interface ISketch
    {
        string Name { get; }
        int Count { get; }
        IPage this[int index] { get; }
        int PageIndex { get; set; }
        ISubject Subject { get; }
        IList<IGeoReferencePoint> GeoReferencePoints { get; }
    }

    public interface IPage
    {
        int Count { get; }
        IArea this[int index] { get; }
        IList<ISymbol> Symbols { get; }
        Image ToImage();
    }

    public interface IArea
    {
        string Code { get; }
        string Name { get; }
        string Description { get; }
        double Multiplier { get; }
        int Sign { get; }
        double NetArea { get; }
        double Perimeter { get; }
        double AverageWallHeight { get; }
        double WallArea { get; }
        ITagCollection Tags { get; }
        IEnumerable<IBreakdownShape> Breakdown();
    }

    public interface IBreakdownShape
    {
        string Name { get; }
        double Length { get; }
        double Height { get; }
        double CentralAngle { get; }
        double Area { get; }
    }

    public interface ISubject
    {
        string PropertyAddress { get; }
        string City { get; }
        string County { get; }
        string State { get; }
        string ZipCode { get; }
        string LenderClient { get; }
        string LenderClientAddress { get; }
        string FileNumber { get; }
        string CaseNumber { get; }
        string Borrower { get; }
        string Appraiser { get; }
        string AppraiserAddress { get; }
        ITagCollection Tags { get; }
    }

    public interface ITagCollection
    {
        int Count { get; }
        ITag this[int index] { get; }
    }

    /// <summary>A named value; ToString gives "name: value".</summary>
    public interface ITag
    {
    }

    public interface ISymbol
    {
        string KeyCode { get; }
        string Name { get; }
    }

    public interface IGeoReferencePoint
    {
        double X { get; }
        double Y { get; }
        double Latitude { get; }
        double Longitude { get; }
    }

    public class SymbolEventArgs : EventArgs
    {
        public string KeyCode { get; private set; }
    }

    public class SketchItemEventArgs : EventArgs
    {
        public int ItemIndex { get; private set; }
        public int ItemUniqueId { get; private set; }
    }
}
