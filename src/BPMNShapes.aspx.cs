/*
 * Fills a symbol palette control bound to the page's diagram with drag-ready items, on the first
 * request only. Page_Load first sets the palette's size, item size and target diagram, then adds a
 * "Basic Shapes" palette and a "Connectors" palette. The basic palette holds a labelled rectangle
 * built by CreateNode and a diamond built inline with two styled labels. The connector palette
 * holds one straight and one orthogonal link. Every method writes to the shared symbolpalette
 * control declared in the designer part.
 */
using System;
using Syncfusion.JavaScript.DataVisualization.Enum;
using Syncfusion.JavaScript.DataVisualization.Models.Collections;
using Syncfusion.JavaScript.DataVisualization.Models.Diagram;
using DiagramEnums = Syncfusion.JavaScript.DataVisualization.DiagramEnums;
using Syncfusion.JavaScript.DataVisualization.Models;

namespace WebApplication2
{
    public partial class BPMNShapes : System.Web.UI.Page
    {
        string darkColor = "#C7D4DF";
        string lightColor = "#f5f5f5";
        protected void Page_Load(object sender, EventArgs e)
        {
            // Builds the palettes once, on the first request, so postbacks do not add the same
            // palettes again.
            if(!IsPostBack)
            {
                createSymbolPalette();
                GenerateBasicShapes();
                GenerateConnectors();
            }

        }

        public void createSymbolPalette()
        {
            symbolpalette.Height = "100%";
            symbolpalette.Width = "100%";
            symbolpalette.PaletteItemHeight = 50;
            symbolpalette.PaletteItemWidth = 56;
            // Must match the name given to the palette in GenerateBasicShapes so that palette
            // starts selected.
            symbolpalette.SelectedPaletteName = "Basic Shapes";
            symbolpalette.ShowPaletteItemText = false;
            // Points the palette at the diagram declared as DiagramContent, so dropped items land
            // in that diagram.
            symbolpalette.DiagramId = "DiagramContent";
        }

        public void GenerateConnectors()
        {
            var palette = new Palette("Connectors");
            palette.Expanded = true;
            // Each connector gets its own new segment collection, reassigned before the second
            // link, so the two links do not share one list.
            var segs = new Collection() { new Segment( DiagramEnums.Segments.Straight) };
            // Both links run from (0,0) to (40,40). Default constraints plus DragPoint let a
            // dropped link's end points be dragged.
            palette.Items.Add(new Connector()
            {
                Name = "link1",
                Segments = segs,
                SourcePoint = new DiagramPoint(0, 0),
                TargetPoint = new DiagramPoint(40, 40),
                LineWidth = 1,
                Constraints = DiagramEnums.ConnectorConstraints.Default | DiagramEnums.ConnectorConstraints.DragPoint
            });
            segs = new Collection() { new Segment( DiagramEnums.Segments.Orthogonal) };
            palette.Items.Add(new Connector()
            {
                Name = "link2",
                Segments = segs,
                SourcePoint = new DiagramPoint(0, 0),
                TargetPoint = new DiagramPoint(40, 40),
                LineWidth = 1,
                Constraints = DiagramEnums.ConnectorConstraints.Default | DiagramEnums.ConnectorConstraints.DragPoint
            });
            symbolpalette.Palettes.Add(palette);
        }
        
        public void GenerateBasicShapes()
        {
            Palette palette = new Palette("Basic Shapes");
            palette.Expanded = true;
            // Passes null for points and color, so CreateNode falls back to a white fill.
            BasicShape node1 = CreateNode("Rectangle", "rectangle", null, null, "Process");
            palette.AppendChild(node1);
            BasicShape node2 = new BasicShape();
            node2.Name = "diamond1";
            node2.Width = 40;
            node2.Height = 40;
            // Half the size as offset, 40/2 = 20 on each axis, puts the node's top-left corner at
            // the origin.
            node2.OffsetX = node2.Width / 2;
            node2.OffsetY = node2.Height / 2;
            node2.Shape = DiagramEnums.BasicShapes.Diamond;
            node2.PathData = "M 397.784,287.875L 369.5,316.159L 341.216,287.875L 369.5,259.591L 397.784,287.875 Z";
            Syncfusion.JavaScript.DataVisualization.Models.Diagram.Label label = new Syncfusion.JavaScript.DataVisualization.Models.Diagram.Label();
            label.Name = "labels";
            label.Text = "";
            label.Mode = DiagramEnums.LabelEditMode.ViewOnly;
            label.TextAlign = Syncfusion.JavaScript.TextAlign.Center;
            label.Bold = false;
            label.Italic = false;
            label.FontColor = "blue";
            // The diamond carries two labels in the order added: a centred blue one, then a bold
            // italic red "condition".
            node2.Labels.Add(label);
            Syncfusion.JavaScript.DataVisualization.Models.Diagram.Label label2 = new Syncfusion.JavaScript.DataVisualization.Models.Diagram.Label();
            label2.Name = "label1";
            label2.Text = "condition";
            label2.Mode = DiagramEnums.LabelEditMode.ViewOnly;
            label2.TextAlign = Syncfusion.JavaScript.TextAlign.Left;
            label2.Bold = true;
            label2.Italic = true;
            label2.FontColor = "red";
            node2.Labels.Add(label2);
            palette.AppendChild(node2);
            symbolpalette.Palettes.Add(palette);
        }

        /// <summary>
        /// Gives every node it builds a fixed 40 by 30 box, a border width of 2 and one label
        /// holding the given text.
        /// </summary>
        private BasicShape CreateNode(string name, string type, Syncfusion.JavaScript.DataVisualization.Models.Collections.Collection points, string color, string text)
        {
            BasicShape node = new BasicShape();
            node.Name = name;
            node.Width = 40;
            node.Height = 30;
            // With the fixed size the offsets are 20 and 15, so the box starts at the origin.
            node.OffsetX = node.Width / 2;
            node.OffsetY = node.Height / 2;
            node.FillColor = color != null ? color : "white";
            node.BorderWidth = 2;
            var label = new Syncfusion.JavaScript.DataVisualization.Models.Diagram.Label();
            label.Text = text;
            node.Labels.Add(label);
            return node;
        }
    }
}
