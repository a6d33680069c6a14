// Stand-in for the sketch host's client library, which can't be had here (see README). A sketch
// lives in a plain-text file, one record a line, its fields split by '|' (no field may hold '|'
// or a line break), its numbers written with '.' as the decimal point. Blank lines and lines
// starting with '#' are passed over. The records, in the order that they stand in the file:
//   subject|address|city|county|state|zip|lender/client|lender/client address|file number|case number|borrower|appraiser|appraiser address
//   tag|name|value        an extra tag: of the subject before the first page, else of the last area
//   page                  starts the next page (page 0 first)
//   area|code|name|description|multiplier|sign|net area|perimeter|average wall height|wall area
//   shape|name|length|height|central angle|area    a breakdown shape of the last area
//   symbol|key code|name  a symbol on the last page
//   geo|x|y|latitude|longitude                     a geo-reference point of the sketch
// A file may instead hold that text encoded as Base64, as SketchClient.SaveAsBase64String gives it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Apex.Integration.Client
{
    class Sketch : List<Page>, ISketch
    {
        int _pageIndex;

        internal Sketch(string name)
        {
            Name = name;
            Subject = new Subject(new string[0]);
        }

        /// <summary>Raised when PageIndex takes another value.</summary>
        internal event EventHandler PageChanged;

        public string Name { get; private set; }
        public Subject Subject { get; private set; }
        ISubject ISketch.Subject { get { return Subject; } }
        public IList<IGeoReferencePoint> GeoReferencePoints { get; } = new List<IGeoReferencePoint>();
        IPage ISketch.this[int index] { get { return this[index]; } }

        public int PageIndex
        {
            get { return _pageIndex; }
            set
            {
                if (value == _pageIndex) return;
                _pageIndex = value;
                PageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal static Sketch Read(string path, int page)
        {
            string text = File.ReadAllText(path);
            // Every record holds a '|', which Base64 never does.
            if (!text.Contains("|"))
                text = Encoding.UTF8.GetString(Convert.FromBase64String(text.Trim()));

            Sketch sketch = new Sketch(path);
            foreach (string line in text.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0 && l[0] != '#'))
            {
                string[] f = line.Split('|');
                Page last = sketch.LastOrDefault();
                Area area = last == null ? null : last.LastOrDefault();
                switch (f[0])
                {
                    case "subject":
                        sketch.Subject = new Subject(f.Skip(1).ToArray());
                        break;
                    case "tag":
                        (area == null ? sketch.Subject.Tags : area.Tags).Add(new Tag(f[1], f[2]));
                        break;
                    case "page":
                        sketch.Add(new Page());
                        break;
                    case "area":
                        last.Add(new Area
                        {
                            Code = f[1], Name = f[2], Description = f[3], Multiplier = Number(f[4]), Sign = (int)Number(f[5]),
                            NetArea = Number(f[6]), Perimeter = Number(f[7]),
                            AverageWallHeight = Number(f[8]), WallArea = Number(f[9])
                        });
                        break;
                    case "shape":
                        area.Shapes.Add(new Shape { Name = f[1], Length = Number(f[2]), Height = Number(f[3]), CentralAngle = Number(f[4]), Area = Number(f[5]) });
                        break;
                    case "symbol":
                        last.Symbols.Add(new Symbol { KeyCode = f[1], Name = f[2] });
                        break;
                    case "geo":
                        sketch.GeoReferencePoints.Add(new GeoReferencePoint { X = Number(f[1]), Y = Number(f[2]), Latitude = Number(f[3]), Longitude = Number(f[4]) });
                        break;
                    default:
                        throw new FormatException("Not a sketch record: " + line);
                }
            }
            if (sketch.Count == 0)
                sketch.Add(new Page());
            sketch._pageIndex = page;
            return sketch;
        }

        /// <summary>The sketch in its file format.</summary>
        internal string Format()
        {
            StringBuilder text = new StringBuilder();
            Line(text, new[] { "subject" }.Concat(Subject.Tags.Take(Subject.FieldNames.Length).Select(t => t.Value)).ToArray());
            foreach (Tag tag in Subject.Tags.Skip(Subject.FieldNames.Length))
                Line(text, "tag", tag.Name, tag.Value);
            foreach (Page page in this)
            {
                Line(text, "page");
                foreach (Area a in page)
                {
                    Line(text, "area", a.Code, a.Name, a.Description, Text(a.Multiplier), Text(a.Sign), Text(a.NetArea),
                         Text(a.Perimeter), Text(a.AverageWallHeight), Text(a.WallArea));
                    foreach (Tag tag in a.Tags)
                        Line(text, "tag", tag.Name, tag.Value);
                    foreach (Shape s in a.Shapes)
                        Line(text, "shape", s.Name, Text(s.Length), Text(s.Height), Text(s.CentralAngle), Text(s.Area));
                }
                foreach (ISymbol symbol in page.Symbols)
                    Line(text, "symbol", symbol.KeyCode, symbol.Name);
            }
            foreach (IGeoReferencePoint p in GeoReferencePoints)
                Line(text, "geo", Text(p.X), Text(p.Y), Text(p.Latitude), Text(p.Longitude));
            return text.ToString();
        }

        static void Line(StringBuilder text, params string[] fields)
        {
            text.Append(string.Join("|", fields)).Append('\n');
        }

        static double Number(string text)
        {
            return double.Parse(text, CultureInfo.InvariantCulture);
        }

        static string Text(double number)
        {
            return number.ToString("R", CultureInfo.InvariantCulture);
        }
    }

    class Page : List<Area>, IPage
    {
        public IList<ISymbol> Symbols { get; } = new List<ISymbol>();
        IArea IPage.this[int index] { get { return this[index]; } }

        /// <summary>Each area's code, name and net area as a line of text on white.</summary>
        public Image ToImage()
        {
            return Draw(this.Select(a => a.Code + "  " + a.Name + "  " + a.NetArea));
        }

        internal static Image Draw(IEnumerable<string> lines)
        {
            List<string> list = lines.ToList();
            Bitmap image = new Bitmap(480, Math.Max(360, 20 + 20 * list.Count));
            using (Graphics g = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, 10))
            {
                g.Clear(Color.White);
                for (int i = 0; i < list.Count; i++)
                    g.DrawString(list[i], font, Brushes.Black, 10, 10 + 20 * i);
            }
            return image;
        }
    }

    class Area : IArea
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public double Multiplier { get; set; }
        public int Sign { get; set; }
        public double NetArea { get; set; }
        public double Perimeter { get; set; }
        public double AverageWallHeight { get; set; }
        public double WallArea { get; set; }
        public TagCollection Tags { get; } = new TagCollection();
        ITagCollection IArea.Tags { get { return Tags; } }
        internal List<Shape> Shapes { get; } = new List<Shape>();

        public IEnumerable<IBreakdownShape> Breakdown()
        {
            return Shapes;
        }
    }

    class Shape : IBreakdownShape
    {
        public string Name { get; set; }
        public double Length { get; set; }
        public double Height { get; set; }
        public double CentralAngle { get; set; }
        public double Area { get; set; }
    }

    class Subject : ISubject
    {
        internal static readonly string[] FieldNames =
        {
            "Property address", "City", "County", "State", "Zip code", "Lender/Client", "Lender/Client address",
            "File number", "Case number", "Borrower", "Appraiser", "Appraiser address"
        };

        /// <summary>The twelve fields first, then the extra tags.</summary>
        public TagCollection Tags { get; } = new TagCollection();
        ITagCollection ISubject.Tags { get { return Tags; } }

        internal Subject(string[] fields)
        {
            for (int i = 0; i < FieldNames.Length; i++)
                Tags.Add(new Tag(FieldNames[i], i < fields.Length ? fields[i] : ""));
        }

        public string PropertyAddress { get { return Tags[0].Value; } }
        public string City { get { return Tags[1].Value; } }
        public string County { get { return Tags[2].Value; } }
        public string State { get { return Tags[3].Value; } }
        public string ZipCode { get { return Tags[4].Value; } }
        public string LenderClient { get { return Tags[5].Value; } }
        public string LenderClientAddress { get { return Tags[6].Value; } }
        public string FileNumber { get { return Tags[7].Value; } }
        public string CaseNumber { get { return Tags[8].Value; } }
        public string Borrower { get { return Tags[9].Value; } }
        public string Appraiser { get { return Tags[10].Value; } }
        public string AppraiserAddress { get { return Tags[11].Value; } }
    }

    class TagCollection : List<Tag>, ITagCollection
    {
        ITag ITagCollection.this[int index] { get { return this[index]; } }
    }

    class Tag : ITag
    {
        internal Tag(string name, string value)
        {
            Name = name;
            Value = value;
        }

        internal string Name { get; private set; }
        internal string Value { get; private set; }

        public override string ToString()
        {
            return Name + ": " + Value;
        }
    }

    class Symbol : ISymbol
    {
        public string KeyCode { get; set; }
        public string Name { get; set; }
    }

    class GeoReferencePoint : IGeoReferencePoint
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}
