/*
 * Checks that DCFInfo takes a clip's recording time from its yymmddhhmmss file name. It also
 * checks that DCFInfo finds the log written for that clip and names the event after the clip's
 * folder. Each test builds its own recorder folder.
 */
using System;
using System.IO;
using MPlayer_FormVer.DataClass;
using MPlayer_FormVer.Properties;
using Xunit;

namespace MPlayer_FormVer.Tests
{
	public class DcfInfoTests
	{
		[Fact]
		public void ClipFindsItsDateLogAndEvent()
		{
			string root = Recorder.NewFolder();
			string clip = Path.Combine(root, "MANUAL", "160305142233.MP4");
			string log = Recorder.Log(root, "MANUAL", "160305142233", 142233, 10);
			File.WriteAllText(clip, string.Empty);

			var info = new DCFInfo(clip);
			// 160305142233 reads as 2016-03-05 14:22:33.
			Assert.Equal(new DateTime(2016, 3, 5, 14, 22, 33), info.FileDate);
			Assert.Equal(log, info.InfoFilePath);
			Assert.Equal(Resources.STRING_EVENT_MANUAL, info.GetEventName());
		}

		[Fact]
		public void ParkingEventLogIsFoundUnderSystemNmea()
		{
			string root = Recorder.NewFolder();
			string clip = Path.Combine(root, "PARKING_EVENT", "160305142233.MP4");
			Directory.CreateDirectory(Path.GetDirectoryName(clip));
			File.WriteAllText(clip, string.Empty);
			// For parking events the log lives under SYSTEM/NMEA/PARKING_EVENT, not beside the
			// clip. DCFInfo must still reach it. Contents, not paths, are compared.
			string log = Recorder.Log(root, Path.Combine("SYSTEM", "NMEA", "PARKING_EVENT"), "160305142233", 142233, 10);

			var info = new DCFInfo(clip);
			Assert.True(File.Exists(info.InfoFilePath));
			Assert.Equal(File.ReadAllText(log), File.ReadAllText(info.InfoFilePath));
			Assert.Equal(Resources.STRING_PARKEVENT, info.GetEventName());
		}
	}
}
