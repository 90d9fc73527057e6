// Stand-in for Syncfusion's licensed server side (Syncfusion.EJ, Syncfusion.EJ.Web): only what this site uses.
// SymbolPalette lists its palettes as plain cells and writes its model as JSON for Syncfusion's client script,
// whose work, drawing the shapes and dragging them onto the diagram, is not rebuilt here.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Syncfusion.JavaScript.DataVisualization.DiagramEnums;
using Syncfusion.JavaScript.DataVisualization.Models.Collections;
using Syncfusion.JavaScript.DataVisualization.Models.Diagram;

namespace Syncfusion.JavaScript
{
    public enum TextAlign { Center, Left }
}

namespace Syncfusion.JavaScript.DataVisualization.Enum
{
    // The page imports this namespace without using its types; a using needs one type to stand in it.
    internal enum Placeholder { }
}

namespace Syncfusion.JavaScript.DataVisualization.DiagramEnums
{
    public enum Segments { Straight, Orthogonal }

    [Flags]
    public enum ConnectorConstraints { Default = 1, DragPoint = 2 }

    public enum BasicShapes { Rectangle, Diamond }

    public enum LabelEditMode { Edit, ViewOnly }
}

namespace Syncfusion.JavaScript.DataVisualization.Models.Collections
{
    [Serializable]
    public class Collection : List<object> { }
}

namespace Syncfusion.JavaScript.DataVisualization.Models.Diagram
{
    [Serializable]
    public class Palette
    {
        public Palette(string name) { Name = name; }
        public string Name;
        public bool Expanded;
        public Collection Items = new Collection();
        public void AppendChild(object item) { Items.Add(item); }
    }

    [Serializable]
    public class BasicShape
    {
        public string Name;
        public double Width;
        public double Height;
        public double OffsetX;
        public double OffsetY;
        public BasicShapes Shape;
        public string PathData;
        public string FillColor;
        public double BorderWidth;
        public Collection Labels = new Collection();
    }

    [Serializable]
    public class Connector
    {
        public string Name;
        public Collection Segments;
        public DiagramPoint SourcePoint;
        public DiagramPoint TargetPoint;
        public double LineWidth;
        public ConnectorConstraints Constraints;
    }

    [Serializable]
    public class Segment
    {
        public Segment(Segments type) { Type = type; }
        public Segments Type;
    }

    [Serializable]
    public class DiagramPoint
    {
        public DiagramPoint(double x, double y) { X = x; Y = y; }
        public double X;
        public double Y;
    }

    [Serializable]
    public class Label
    {
        public string Name;
        public string Text;
        public LabelEditMode Mode;
        public TextAlign TextAlign;
        public bool Bold;
        public bool Italic;
        public string FontColor;
    }
}

namespace Syncfusion.JavaScript.Web
{
    // Settings and palettes live in view state, so a postback keeps what the first request built.
    public class SymbolPalette : Control
    {
        public string Height { get => Get<string>(); set => Set(value); }
        public string Width { get => Get<string>(); set => Set(value); }
        public int PaletteItemHeight { get => Get<int>(); set => Set(value); }
        public int PaletteItemWidth { get => Get<int>(); set => Set(value); }
        public string SelectedPaletteName { get => Get<string>(); set => Set(value); }
        public bool ShowPaletteItemText { get => Get<bool>(); set => Set(value); }
        public string DiagramId { get => Get<string>(); set => Set(value); }
        public Collection Palettes => Get<Collection>() ?? Set(new Collection());

        T Get<T>([CallerMemberName] string key = null) => ViewState[key] is T value ? value : default(T);

        T Set<T>(T value, [CallerMemberName] string key = null)
        {
            ViewState[key] = value;
            return value;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<div id=\"{0}\" style=\"height:{1};width:{2}\">", ClientID, Height, Width);
            foreach (Palette palette in Palettes)
            {
                writer.Write("<h3>{0}</h3>", HttpUtility.HtmlEncode(palette.Name));
                foreach (object item in palette.Items)
                {
                    var name = HttpUtility.HtmlEncode((string)item.GetType().GetField("Name").GetValue(item));
                    writer.Write("<div title=\"{0}\" style=\"display:inline-block;border:1px solid;width:{1}px;height:{2}px\">{3}</div>",
                        name, PaletteItemWidth, PaletteItemHeight, ShowPaletteItemText ? name : "");
                }
            }
            var model = new { Height, Width, PaletteItemHeight, PaletteItemWidth, SelectedPaletteName, ShowPaletteItemText, DiagramId, Palettes };
            writer.Write("</div><script type=\"application/json\" id=\"{0}_model\">{1}</script>",
                ClientID, JsonConvert.SerializeObject(model, new StringEnumConverter()).Replace("</", "<\\/"));
        }
    }

    /// <summary>
    /// The empty body leaves this a plain Panel, which renders only a div around its child
    /// controls, whereas Syncfusion's Diagram control draws nodes and connectors on the page.
    /// </summary>
    public class Diagram : Panel { }
}
