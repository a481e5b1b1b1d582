// Stand-in for DevExpress XtraCharts: the chart control and the text colours of its XY and
// radar diagrams' axes, only the members the library calls.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
	public class ChartControl : Control
	{
		public Diagram Diagram { get; set; }
	}

	public abstract class Diagram
	{
	}

	public class XYDiagram : Diagram
	{
		public XYAxis AxisX { get; } = new XYAxis();
		public XYAxis AxisY { get; } = new XYAxis();
	}

	public class RadarDiagram : Diagram
	{
		public Axis AxisX { get; } = new Axis();
		public Axis AxisY { get; } = new Axis();
	}

	public class Axis
	{
		public AxisText Label { get; } = new AxisText();
	}

	public class XYAxis : Axis
	{
		public AxisText Title { get; } = new AxisText();
	}

	public class AxisText
	{
		public Color TextColor { get; set; }
	}
}
