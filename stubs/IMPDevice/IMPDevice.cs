// IMPDevice: a stand-in for the IMP data logger device, for running and testing IMP-Server without one.
// It reads request frames (ASCII text, CRC-8 byte, 0x1A) from one end of a socat pty pair and writes
// exactly one reply frame per request, computed from the request and its own state (header, comment,
// EEPROM, clock offset, settings, running measurement). Protocol: as src/SerialPortWithProtocol.cs and IMPServerForm.Replies.cs use it.
// Status digits: 0 ok (I2G: 4), 1 bad parameter, 2 CRC error, 9 unknown command.
// Usage: mono IMPDevice.exe PTY-PATH [-v | --log FILE]   (-v logs each request/reply to stderr)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace IMPDevice
{
	class Header
	{
		public int Type, Points, Dt, Target;
		public string Tester, Date, Time, Nn, Free1, Free2;
	}

	class Device
	{
		const byte EOF = 0x1A, CrcEOF = 0x99;
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
		static readonly int[] SampleRate = { 4000, 2000, 1000, 500, 250 };

		readonly DateTime bootTime = DateTime.Now;
		readonly Dictionary<string, Header> headers = new Dictionary<string, Header>();
		readonly Dictionary<string, string> comments = new Dictionary<string, string>();
		readonly byte[] eeprom = new byte[256];
		readonly int[] accLow = { 512, 512, 512, 8700, 8700, 8700 };
		readonly int[] accHigh = { 512, 512, 512, 3470, 3470, 3470 };
		readonly int[] calOffset = { 12, -5, 8, 0, -3, 4, -7, 2, 6, -1 };
		readonly int[] calFactor = { 1000, 1002, 998, 1001, 999, 1000, 1003, 997, 1000, 1001 };
		string serial = "IMP00042", calMark = "K01";
		Header current;
		TimeSpan clockOffset;
		bool sounds = true, running, accuToE11;
		DateTime startAt;
		int range = 5, resolution = 1;
		TextWriter log;

		Device(TextWriter log)
		{
			this.log = log;
			DateTime t = DateTime.Today;
			eeprom[0] = 7; eeprom[1] = 10; eeprom[2] = 10; eeprom[3] = 0; eeprom[4] = 1;
			foreach (int a in new[] { 10, 16, 20, 26 })
			{
				eeprom[a] = (byte)(t.Year / 100); eeprom[a + 1] = (byte)(t.Year % 100);
				eeprom[a + 2] = (byte)t.Month; eeprom[a + 3] = (byte)t.Day;
			}
			eeprom[14] = eeprom[24] = 12;
			eeprom[15] = eeprom[25] = 4;
			current = DefaultHeader("00");
		}

		static int Main(string[] args)
		{
			if (args.Length < 1)
			{
				Console.Error.WriteLine("usage: mono IMPDevice.exe PTY-PATH [-v | --log FILE]");
				return 2;
			}
			TextWriter log = null;
			if (args.Length > 1 && args[1] == "-v")
				log = Console.Error;
			else if (args.Length > 2 && args[1] == "--log")
				log = new StreamWriter(args[2], true) { AutoFlush = true };
			try
			{
				using (var input = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
				using (var output = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
					new Device(log).Run(input, output);
			}
			catch (IOException e)
			{
				Console.Error.WriteLine("IMPDevice: " + e.Message);
				return 1;
			}
			return 0;
		}

		void Run(Stream input, Stream output)
		{
			var buf = new byte[4096];
			var frame = new List<byte>();
			int n;
			while ((n = input.Read(buf, 0, buf.Length)) > 0)
			{
				for (int i = 0; i < n; i++)
				{
					if (buf[i] != EOF) { frame.Add(buf[i]); continue; }
					while (frame.Count > 0 && (frame[0] < 0x20 || frame[0] > 0x7F))
						frame.RemoveAt(0);
					if (frame.Count >= 2)
					{
						byte[] reply = Frame(Answer(frame));
						output.Write(reply, 0, reply.Length);
						output.Flush();
					}
					frame.Clear();
				}
			}
		}

		static byte Crc(IEnumerable<byte> data)
		{
			byte crc = 0xA1;
			foreach (byte d in data)
			{
				byte b = d;
				for (int k = 0; k < 8; k++)
				{
					if (((b ^ crc) & 1) == 1) { crc ^= 0x18; crc >>= 1; crc |= 0x80; }
					else crc >>= 1;
					b >>= 1;
				}
			}
			return crc == EOF ? CrcEOF : crc;
		}

		byte[] Frame(string text)
		{
			var bytes = new byte[text.Length + 2];
			for (int i = 0; i < text.Length; i++)
				bytes[i] = (byte)text[i];
			bytes[text.Length] = Crc(new ArraySegment<byte>(bytes, 0, text.Length));
			bytes[text.Length + 1] = EOF;
			if (log != null) log.WriteLine("< " + text);
			return bytes;
		}

		string Answer(List<byte> frame)
		{
			var sb = new StringBuilder();
			for (int i = 0; i < frame.Count - 1; i++)
				sb.Append((char)frame[i]);
			string req = sb.ToString();
			if (log != null) log.WriteLine("> " + req);
			string cmd = req.Length >= 3 ? req.Substring(0, 3) : req.PadRight(3, '?');
			string prefix = cmd == "I2G" ? "iRg" : cmd;
			if (Crc(frame.GetRange(0, frame.Count - 1)) != frame[frame.Count - 1])
				return prefix + "2";
			return Handle(cmd, req.Substring(Math.Min(3, req.Length))) ?? prefix + "1";
		}

		// Returns the reply text, or null when the parameters are bad.
		string Handle(string cmd, string p)
		{
			int a, b;
			switch (cmd)
			{
				case "RBV": return "RBV0IMP Bootloader V1.02";
				case "RFV": return "RFV0IMP Firmware V0.70";
				case "RSN": return "RSN0" + serial;
				case "RCM": return "RCM0" + calMark;
				case "SFV":
					if (p.IndexOf(',') < 0) return null;
					serial = p.Substring(p.IndexOf(',') + 1);
					return "SFV0";
				case "SCM":
					if (p.IndexOf(',') < 0) return null;
					calMark = p.Substring(p.IndexOf(',') + 1);
					return "SCM0";
				case "SSC":
					if (p.Length < 3 || p[2] != ',') return null;
					comments[p.Substring(0, 2)] = p.Substring(3);
					return "SSC0";
				case "RSC":
					if (p.Length != 2) return null;
					string note;
					comments.TryGetValue(p, out note);
					return "RSC0" + p + "," + note;
				case "SMH":
					Header h = ParseHeader(p);
					if (h == null) return null;
					headers[h.Nn] = current = h;
					return "SMH0";
				case "RMH":
					if (p.Length != 2) return null;
					h = HeaderFor(p);
					return "RMH0" + string.Format("{0:D2},{1},{2:D4},{3:D2},{4},{5},{6},{7},{8},{9}", h.Type, h.Tester,
						h.Points, h.Dt, F4(h.Target), h.Date, h.Time, h.Nn, h.Free1.PadRight(4), h.Free2.PadRight(4));
				case "AMS":
					if (!Int(p, out a) || a < 0) return null;
					running = p != "0";
					startAt = DateTime.Now.AddSeconds(a);
					return "AMS0";
				case "AEM":
					headers.Clear();
					comments.Clear();
					return "AEM0";
				case "RMD":
					if (!Record(p, out a) || a >= Points(HeaderFor(p.Substring(0, 2)))) return null;
					return "RMD0" + p + "," + Channels(HeaderFor(p.Substring(0, 2)), a, 0);
				case "RSD":
					if (!Record(p, out a) || a > 100) return null;
					var rsd = new StringBuilder("RSD0" + p + ",");
					for (int k = 0; k < 5; k++)
					{
						double w = 2 * Math.PI * (5 * a + k) / 50.0;
						int r = 5;     // counts: an orbit of about 2.3 mm at 150 rpm, inside the program's ±3 mm orbit chart
						rsd.Append(F4(512 + (int)Math.Round(r * Math.Sin(w)))).Append(F4(512 + (int)Math.Round(r * Math.Cos(w))));
					}
					return rsd.ToString();
				case "SRC":
					DateTime t;
					if (!DateTime.TryParseExact(p, "yy-MM-dd,HH:mm:ss", Inv, DateTimeStyles.None, out t)) return null;
					clockOffset = t - DateTime.Now;
					return "SRC0";
				case "RRC": return "RRC0" + (DateTime.Now + clockOffset).ToString("yy-MM-dd,HH:mm:ss", Inv);
				case "RAT":
					if (!Int(p, out a) || a > 9) return null;
					int v = Temperature(current, a, RunFraction(), 0);
					return "RAT0T" + a + "=" + (v < 0 ? "-" : "") + Math.Abs(v) / 100 + "." + (Math.Abs(v) % 100).ToString("D2") + " C";
				case "RAD":
					if (!Int(p, out a) || a > 3) return null;
					return "RAD0" + a + "," + F4(a == 0 ? Battery() : Acceleration()[a - 1]);
				case "RAQ":
					int[] acc = Acceleration();
					return "RAQ0" + Channels(current, -1, RunFraction()) + F4(acc[0]) + F4(acc[1]) + F4(acc[2]);
				case "SAO": return SetOffsets(p, accLow) ? "SAO0" : null;
				case "SAS": return SetOffsets(p, accHigh) ? "SAS0" : null;
				case "RAO": return "RAO0" + string.Join(",", Array.ConvertAll(accLow, F4));
				case "RAS": return "RAS0" + string.Join(",", Array.ConvertAll(accHigh, F4));
				case "RCB": return "RCB0" + string.Concat(Array.ConvertAll(calOffset, F4));
				case "RCI": return "RCI0" + string.Concat(Array.ConvertAll(calFactor, F4));
				case "SOB":
					if (p != "0" && p != "1") return null;
					sounds = p == "1";
					return "SOB0";
				case "ROB": return "ROB0" + (sounds ? "1" : "0");
				case "I2G":
					return Int(p, out a) && a <= 2 ? "iRg4" : null;
				case "SIF":
					if (!Int(p, out a) || a < 1 || a > 5) return null;
					range = a;
					return "SIF0";
				case "RIF": return "RIF0" + range;
				case "SAH":
					if (p != "0" && p != "1") return null;
					resolution = p[0] - '0';
					return "SAH0";
				case "RAH": return "RAH0" + resolution;
				case "SAE":
					string[] f = p.Split(',');
					if (f.Length < 3 || !Int(f[f.Length - 2], out a) || !Int(f[f.Length - 1], out b) || a > 255 || b > 255) return null;
					eeprom[a] = (byte)b;
					return "SAE0";
				case "RAE":
					if (!Int(p, out a) || a > 255) return null;
					return "RAE0" + eeprom[a];
				case "SRS": return "SRS0";
				case "SUB":
					accuToE11 = p.EndsWith("1");
					return "SUB0";
				default: return cmd + "9";
			}
		}

		static bool Int(string s, out int v)
		{
			return int.TryParse(s, NumberStyles.Integer, Inv, out v) && v >= 0;
		}

		static bool Record(string p, out int index)
		{
			index = 0;
			return p.Length == 7 && p[2] == ',' && Int(p.Substring(3), out index);
		}

		static string F4(int v)
		{
			v = Math.Max(-999, Math.Min(9999, v));
			return v < 0 ? "-" + (-v).ToString("D3", Inv) : v.ToString("D4", Inv);
		}

		static Header ParseHeader(string p)
		{
			string[] f = p.Split(new[] { ',' }, 10);
			int type, points, dt, target, nn;
			if (f.Length != 10 || !Int(f[0], out type) || type > 99 || f[1].Length < 2 || f[1].Length > 3
				|| !Int(f[2], out points) || points > 9999 || !Int(f[3], out dt) || dt > 99
				|| !int.TryParse(f[4], NumberStyles.Integer, Inv, out target) || f[5].Length != 8 || f[6].Length != 8
				|| !Int(f[7], out nn) || nn > 99 || f[8].Length > 4 || f[9].Length > 4)
				return null;
			return new Header { Type = type, Tester = f[1].PadRight(3), Points = points, Dt = dt, Target = target,
				Date = f[5], Time = f[6], Nn = nn.ToString("D2", Inv), Free1 = f[8], Free2 = f[9] };
		}

		Header DefaultHeader(string nn)
		{
			return new Header { Type = 8, Tester = "IMP", Points = eeprom[4] * 100 + eeprom[3], Dt = eeprom[2], Target = 370,
				Date = bootTime.ToString("yy-MM-dd", Inv), Time = bootTime.ToString("HH:mm:ss", Inv), Nn = nn, Free1 = "Free", Free2 = "" };
		}

		Header HeaderFor(string nn)
		{
			Header h;
			return headers.TryGetValue(nn, out h) ? h : DefaultHeader(nn);
		}

		static int Points(Header h) { return h.Points == 0 ? 10000 : h.Points; }

		// Share of the running measurement's duration that has passed, 0..1 (0 when none runs).
		double RunFraction()
		{
			if (!running || DateTime.Now < startAt) return 0;
			double seconds = Points(current) * (current.Dt == 0 ? 100 : current.Dt);
			return Math.Min(1, (DateTime.Now - startAt).TotalSeconds / seconds);
		}

		// Channel c in 1/100 °C: from a slightly different ambient toward the header's target, each
		// channel a little slower than the one before.
		static int Temperature(Header h, int c, double fraction, int jitter)
		{
			double ambient = 2270 + 7 * c, target = h.Target * 10.0;
			return (int)Math.Round(target + (ambient - target) * Math.Exp(-4 * fraction / (1 + 0.08 * c))) + jitter;
		}

		// 12 channels: 0..9 and 11 temperatures (1/100 °C), 10 humidity (1/10 %) or the battery after SUB.
		// index >= 0: stored record of the header; index < 0: live values at the given fraction.
		string Channels(Header h, int index, double fraction)
		{
			double secs = (DateTime.Now - bootTime).TotalSeconds;
			if (index >= 0)
				fraction = Points(h) > 1 ? (double)index / (Points(h) - 1) : 0;
			var sb = new StringBuilder();
			for (int c = 0; c < 12; c++)
			{
				int jitter = index >= 0 ? (index * 37 + c * 11) % 7 - 3 : (int)Math.Round(4 * Math.Sin(secs / 15 + c));
				int t = Temperature(h, c, fraction, jitter);
				if (c == 10)
					t = accuToE11 ? Battery() : Math.Max(50, Math.Min(950, 455 - (Temperature(h, 0, fraction, 0) - 2270) / 5 + jitter));
				sb.Append(F4(t));
			}
			return sb.ToString();
		}

		int Battery()
		{
			return 412 + (int)Math.Round(3 * Math.Sin((DateTime.Now - bootTime).TotalSeconds / 300));
		}

		// Raw X, Y, Z counts for the current resolution: the device rests with a slowly wobbling tilt.
		int[] Acceleration()
		{
			int[] o = resolution == 0 ? accHigh : accLow;
			double scale = resolution == 0 ? 10 : 1;
			double secs = (DateTime.Now - bootTime).TotalSeconds;
			double tx = 0.05 * Math.Sin(secs / 7), ty = 0.05 * Math.Cos(secs / 11);
			return new[] {
				o[0] + (int)Math.Round(o[3] * scale * 9.81 / 1000 * Math.Sin(tx)),
				o[1] + (int)Math.Round(o[4] * scale * 9.81 / 1000 * Math.Sin(ty)),
				o[2] + (int)Math.Round(o[5] * scale * 9.81 / 1000 * Math.Cos(tx) * Math.Cos(ty)) };
		}

		// SAO/SAS: six 4-character values laid out as in the RAO/RAS reply.
		static bool SetOffsets(string p, int[] target)
		{
			var v = new int[6];
			for (int k = 0; k < 6; k++)
				if (p.Length < 5 * k + 4 || !int.TryParse(p.Substring(5 * k, 4), NumberStyles.Integer, Inv, out v[k]))
					return false;
			v.CopyTo(target, 0);
			return true;
		}
	}
}
