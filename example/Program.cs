/*
 * Example caller of DSCTool's ChartForm: opens the chart window, plays back the readings of a
 * text file (one reading a line: three numbers, for curves 1, 2 and 3) one second apart, and
 * plots curve 1's deviation from the first reading in the bottom chart. The window then stays
 * open until the user closes it.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DSCTool;

namespace DSCToolExample
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            if(args.Length != 1)
            {
                Console.Error.WriteLine("usage: DSCToolExample.exe READINGS_FILE");
                Environment.Exit(2);
            }

            ChartForm chart = new ChartForm("Sample Unit", "g", 15.0);
            chart.Show();

            DateTime time = DateTime.Now;
            double firstValue = double.NaN;
            foreach(string line in File.ReadAllLines(args[0]))
            {
                string[] fields = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if(fields.Length != 3)
                    continue;

                double value1 = double.Parse(fields[0], CultureInfo.InvariantCulture);
                double value2 = double.Parse(fields[1], CultureInfo.InvariantCulture);
                double value3 = double.Parse(fields[2], CultureInfo.InvariantCulture);
                if(double.IsNaN(firstValue))
                    firstValue = value1;

                chart.addMeasurementChartValue(value1, value2, value3, time);
                chart.addDataChartValue(value1 - firstValue, time);
                time = time.AddSeconds(1);
            }

            Application.Run(chart);
        }
    }
}
