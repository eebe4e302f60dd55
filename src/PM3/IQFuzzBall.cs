/*
 * Plots I/Q samples for one receiver channel as a point chart. Enter clears the plot, writes a
 * $JPLOT,SCAT line built from the signal type, channel and data/pilot choices, and starts the
 * one-second draw timer. Each tick then copies sample pairs from the shared GPSDatabase arrays
 * onto the chart. Close writes a fixed $JPLOT,SCAT line for channel 0 and stops the timer before
 * raising buttonCloseClick.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using System.Windows.Forms.DataVisualization.Charting;
namespace PM3{
    public partial class IQFuzzBall : UserControl{
        CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;
        public IQFuzzBall(CommonCode.SerialConnection inConnection){
            InitializeComponent();
            comboBoxChannel.Text = "3";
            comboBoxDataPilot.Text = "DATA";
            comboBoxSignalType.Text = "GPSL1CA";
            chartScatterPlot.Series.Clear();
            sDataBounds = new Series("DataBounds");
            sDataBounds.Color = Color.Black;
            sDataBounds.MarkerSize = 1;
            sDataBounds.IsVisibleInLegend = false;
            sDataBounds.ChartType = SeriesChartType.Point;
            // These black one-pixel points keep the auto-scaled axes spanning at least -3999 to
            // 3999, so the view does not rescale as samples arrive.
            sDataBounds.Points.AddXY(-3999.0, -3999.0);
            sDataBounds.Points.AddXY(3999.0, 3999.0);
            sDataBounds.Points.AddXY(-3999.0, 0.0);
            sDataBounds.Points.AddXY(0.0, 3999.0); 
            chartScatterPlot.Series.Add(sDataBounds);
            sIQData = new Series("IQData");
            sIQData.Color = Color.Blue;
            sIQData.IsVisibleInLegend = false;
            sIQData.ChartType = SeriesChartType.Point;
            chartScatterPlot.Series.Add(sIQData);
            chartScatterPlot.Invalidate();
            _myConnection = inConnection;
        }

        public event EventHandler buttonCloseClick;

        private void buttonClose_Click(object sender, EventArgs e){
            _myConnection.Stream.WriteLine("$JPLOT,SCAT,GPSL1CA,0,DATA");
            timerDraw.Enabled = false;
            if (buttonCloseClick != null)
                buttonCloseClick(sender, e);
        }


        CommonCode.SerialConnection _myConnection = null;
        Series sIQData;
        Series sDataBounds;
        private void buttonEnter_Click(object sender, EventArgs e){
            sIQData.Points.Clear();
            _myConnection.Stream.WriteLine("$JPLOT,SCAT," + comboBoxSignalType.Text + "," + comboBoxChannel.Text + "," + comboBoxDataPilot.Text);
            timerDraw.Enabled = true;
        }

        private void timerDraw_Tick(object sender, EventArgs e){
            for (int i = 0; i < 200; i++){
                if(db.auiIQFuzzBall_IData[i] == 0 || db.auiIQFuzzBall_QData[i] == 0)
                    break;
                sIQData.Points.AddXY(db.auiIQFuzzBall_IData[i], db.auiIQFuzzBall_QData[i]);
            }
            // The oldest points go first: with 1000 plotted and 200 added, the first 200 are
            // removed.
            while(sIQData.Points.Count > 1000)
                sIQData.Points.RemoveAt(0);
            chartScatterPlot.Invalidate();
        }
    }
}
