/*
 * Runs one generator panel: a periodic timer writes a mock data pack to a .dat file on each tick,
 * and a second timer briefly flashes an indicator each time. Loading sets the default period of 50
 * ms and creates both timers, so the button handlers rely on Loaded having run first. The plus and
 * minus buttons change the period in steps of 25 ms and push it to the generator timer. The
 * start/stop button toggles that timer.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
namespace Generators
{
    /// <summary>
    /// Interaction logic for GeneratorPanel.xaml
    /// </summary>
    public partial class GeneratorPanel : UserControl
    {
        public string PanelName { get; set; }
        /// <summary>
        /// Step in milliseconds for the period buttons; it is also the lowest period the minus
        /// button leaves.
        /// </summary>
        private const int incrStep = 25;

        private DispatcherTimer dispatcherTimer;
        private DispatcherTimer indicatorTimer;
        /// <summary>
        /// Generator period in milliseconds, shown in PeriodTxt and applied as the generator
        /// timer's Interval.
        /// </summary>
        private int period { get; set; }
        private bool isStarted { get; set; }

        public GeneratorPanel()
        {
            this.InitializeComponent();
        }

        private void GeneratorPanel_OnLoaded(object sender, RoutedEventArgs e)
        {
            this.period = 50;
            this.DescriptionTxt.Text = this.PanelName;
            this.PeriodTxt.Text = period.ToString();
            // PanelName is read here rather than in the constructor because MainWindow sets it in
            // an object initializer, after construction but before Loaded.
            this.CreateTimers(this.period);
        }

        private void CreateTimers(int period)
        {
            this.dispatcherTimer = new DispatcherTimer
            {
                Interval = TimeSpan.FromMilliseconds(period)
            };
            this.dispatcherTimer.Tick += Timer_Tick;
            this.dispatcherTimer.Start();
            // The generator timer runs from load, so the first StartStop click stops it.
            this.isStarted = true;

            this.indicatorTimer = new DispatcherTimer
            {
                Interval = TimeSpan.FromMilliseconds(100),
            };
            // The indicator timer is not started here; each generator tick starts it.
            this.indicatorTimer.Tick += Indicator_Tick;
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            this.Indicator.Background = Brushes.OrangeRed;
            // The 100 ms indicator timer sets how long the flash lasts; Indicator_Tick restores
            // the colour and stops itself, so each generator tick gives one flash.
            this.indicatorTimer.Start();
            this.SendData();
        }

        private void SendData()
        {
            DPackLib.MockDataMaker mockDataMaker = new DPackLib.MockDataMaker();
            DPackLib.DataPackEventArgs testData = mockDataMaker.CreateMockEvent(PanelName);
            this.MessageTxt.Text = testData.Message;
            DPackLib.BinSerializer serializer = new DPackLib.BinSerializer();
            // The file name comes from the displayed description, which equals PanelName from
            // load, e.g. 1-Speed.dat under RootDir.
            string fileName = Path.Combine(DPackLib.CommonConstants.RootDir, this.DescriptionTxt.Text + ".dat");
            serializer.SerializeData(testData, fileName);
        }

        private void Indicator_Tick(object sender, EventArgs e)
        {
            this.Indicator.Background = Brushes.DarkSlateGray;
            this.indicatorTimer.Stop();
        }

        private void PlusPeriod_Click(object sender, RoutedEventArgs e)
        {
            this.period += incrStep;
            this.PeriodTxt.Text = period.ToString();
            // The new period is written to the timer even while it is stopped, so it also holds
            // after the next start.
            this.dispatcherTimer.Interval = TimeSpan.FromMilliseconds(period);
        }

        private void MinusPeriod_Click(object sender, RoutedEventArgs e)
        {
            // With the period starting at 50 and changing in steps of 25, one click goes from 50
            // to 25, and further clicks leave it at 25.
            if (this.period > incrStep)
            {
                this.period -= incrStep;
            }
            this.PeriodTxt.Text = period.ToString();
            this.dispatcherTimer.Interval = TimeSpan.FromMilliseconds(period);

        }

        private void StartStop_Click(object sender, RoutedEventArgs e)
        {
            this.isStarted = !isStarted;
            if (this.isStarted)
            {
                this.dispatcherTimer.Start();
                this.ButStart.Content = "Stop";
                this.ButStart.Background = Brushes.LightGreen;
            }
            else
            {
                this.dispatcherTimer.Stop();
                this.ButStart.Content = "Start";
                this.ButStart.Background = Brushes.LightSlateGray;
            }
        }
    }
}
