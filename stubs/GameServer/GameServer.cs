// Stand-in for the game's server (not the real server): it listens on 127.0.0.1 only and answers the
// requests WWWConnection and PromoMsg make, in the formats their parsers read. It keeps what it is
// sent (pack runs, replays) in memory, for as long as it runs, and answers from it.
//
//   dotnet GameServer.dll PORT [--message TITLE#BODY|FILE] [--promo ID#TITLE#BODY|FILE] [--stages DIR] [STAGE ...]
//
// STAGE ...: the daily challenge's stages, read from DIR/<STAGE>.txt (default src/Assets/Resources/stages)
// at each request. The game reaches the stand-in when BLADES_SERVER is http://127.0.0.1:PORT/ .
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

public class GameServer
{
    class Run { public string mName, mUID, mPack; public int mTime, mCuts, mChallenge; public DateTime mAt; }
    class Replay { public int mId; public string mUID, mPlayer, mLevel, mTime; public double mSeconds; public byte[] mData; }

    readonly List<Run> mRuns = new List<Run>();
    readonly List<Replay> mReplays = new List<Replay>();
    readonly List<string> mDaily = new List<string>();
    readonly string mMessage = "", mPromo = "", mStages = "src/Assets/Resources/stages";
    readonly HttpListener mListener = new HttpListener();

    public static void Main(string[] aArgs)
    {
        new GameServer(aArgs);
        Console.WriteLine("Game server stand-in: BLADES_SERVER=http://127.0.0.1:" + aArgs[0] + "/");
        Thread.Sleep(Timeout.Infinite);
    }

    /// Starts listening (aArgs as on the command line); requests are answered one at a time on a background thread.
    public GameServer(string[] aArgs)
    {
        for (int i = 1; i < aArgs.Length; i++)
        {
            if (aArgs[i] == "--message") mMessage = TextOrFile(aArgs[++i]);
            else if (aArgs[i] == "--promo") mPromo = TextOrFile(aArgs[++i]);
            else if (aArgs[i] == "--stages") mStages = aArgs[++i];
            else mDaily.Add(aArgs[i]);
        }
        mListener.Prefixes.Add("http://127.0.0.1:" + int.Parse(aArgs[0]) + "/");
        mListener.Start();
        new Thread(() =>
        {
            while (mListener.IsListening)
                try { Serve(mListener.GetContext()); } catch (Exception e) { if (mListener.IsListening) Console.WriteLine(e.Message); }
        }) { IsBackground = true }.Start();
    }

    public void Stop() { mListener.Stop(); }

    static string TextOrFile(string aArg) { return File.Exists(aArg) ? File.ReadAllText(aArg).TrimEnd('\r', '\n') : aArg; }

    void Serve(HttpListenerContext aContext)
    {
        HttpListenerRequest request = aContext.Request;
        NameValueCollection q = HttpUtility.ParseQueryString(request.Url.Query);
        if (request.HttpMethod == "POST")
            using (var reader = new StreamReader(request.InputStream)) q = HttpUtility.ParseQueryString(reader.ReadToEnd());
        string answer;
        int status = 200;
        try { answer = Answer(request.Url.AbsolutePath, q); }
        catch (Exception e)
        {
            status = e is KeyNotFoundException || e is FileNotFoundException ? 404 : e is FormatException || e is ArgumentException ? 400 : 500;
            answer = e.Message;
        }
        Console.WriteLine(request.HttpMethod + " " + request.Url.PathAndQuery + " type=" + q["type"] + " -> " + status);
        byte[] data = Encoding.UTF8.GetBytes(answer);
        aContext.Response.StatusCode = status;
        aContext.Response.ContentType = "text/plain; charset=utf-8";
        aContext.Response.OutputStream.Write(data, 0, data.Length);
        aContext.Response.Close();
    }

    static string Need(NameValueCollection q, string aName)
    {
        return q[aName] ?? throw new ArgumentException("missing " + aName);
    }

    string Answer(string aPath, NameValueCollection q)
    {
        if (aPath == "/freenews-en.txt") return mPromo;
        if (aPath != "/") throw new KeyNotFoundException("no such path " + aPath);
        switch (q["type"])
        {
            case "message": return mMessage;
            case "playerLog": return PlayerLog(q);
            case "topTen": return TopTen(q);
            case "GetDailyChallenge":
                // challenge id (the day), then each stage's name and file in base64
                var daily = new StringBuilder(DateTime.UtcNow.ToString("yyyyMMdd"));
                foreach (string stage in mDaily)
                    daily.Append("," + stage + "," + Convert.ToBase64String(File.ReadAllBytes(Path.Combine(mStages, stage + ".txt"))));
                return daily.ToString();
            case "replay":
                mReplays.Add(new Replay { mId = mReplays.Count + 1, mUID = Need(q, "uid"), mPlayer = Need(q, "player"), mLevel = Need(q, "level"),
                    mTime = Need(q, "time"), mSeconds = double.Parse(Need(q, "time"), CultureInfo.InvariantCulture), mData = Convert.FromBase64String(Need(q, "replay")) });
                return "OK";
            case "replayTopTen":
                // id,time,uid,player,level per replay: the level's best ten, or its latest ten
                IEnumerable<Replay> list = mReplays.Where(r => r.mLevel == Need(q, "level"));
                list = Need(q, "latestTen") == "1" ? list.Reverse() : list.OrderBy(r => r.mSeconds);
                return string.Join(",", list.Take(10).Select(r => r.mId + "," + r.mTime + "," + r.mUID + "," + r.mPlayer + "," + r.mLevel));
            case "getReplay":
                Replay replay = mReplays.FirstOrDefault(r => r.mId.ToString() == Need(q, "id")) ?? throw new KeyNotFoundException("no such replay");
                return Convert.ToBase64String(replay.mData);
        }
        throw new KeyNotFoundException("no such type " + q["type"]);
    }

    /// A finished pack run: stored when its stamp is the one WWWConnection.DoPackCompleted computes.
    string PlayerLog(NameValueCollection q)
    {
        string uid = Need(q, "uID"), time = Need(q, "complete_time"), cuts = Need(q, "cuts"), pack = Need(q, "pack"), name = Need(q, "name");
        string serial = q["challenge_id"] ?? "0";
        long stamp = 45777L * 45777L;
        foreach (string field in new[] { cuts, name, time, pack, serial, uid }) stamp = Crc(stamp, Encoding.UTF8.GetBytes(field));
        if (Need(q, "stamp") != stamp.ToString()) return "ERROR stamp";
        mRuns.Add(new Run { mName = name, mUID = uid, mPack = pack, mTime = int.Parse(time), mCuts = int.Parse(cuts), mChallenge = int.Parse(serial), mAt = DateTime.UtcNow });
        return "OK";
    }

    /// CRC-32 (0xEDB88320) continued from a seed, as the game's CRC.GetCRCL.
    static long Crc(long aSeed, byte[] aData)
    {
        uint crc = ~(uint)aSeed;
        foreach (byte b in aData)
        {
            crc ^= b;
            for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
        }
        return ~crc;
    }

    /// top#neighbours#percent, rows "name, uid, value, place": each player's best time in the pack's runs
    /// stored within the interval (day, week, month, year). The daily challenge ("DC") board of a day is the
    /// challenge asked for; its week and month boards count the challenges each player finished, most
    /// first (the game shows that value as a number, not as a time).
    string TopTen(NameValueCollection q)
    {
        string uid = Need(q, "uID"), pack = Need(q, "pack"), interval = Need(q, "interval");
        DateTime now = DateTime.UtcNow;
        DateTime from = interval == "day" ? now.AddDays(-1) : interval == "week" ? now.AddDays(-7) : interval == "month" ? now.AddMonths(-1)
                      : interval == "year" ? now.AddYears(-1) : throw new ArgumentException("no such interval " + interval);
        bool count = pack == "DC" && interval != "day";
        IEnumerable<Run> runs = mRuns.Where(r => r.mPack == pack && r.mAt >= from);
        if (q["challenge_id"] != null && !count) runs = runs.Where(r => r.mChallenge == int.Parse(q["challenge_id"]));
        var rows = runs.GroupBy(r => r.mUID)
            .Select(g => new { Name = g.Last().mName, UID = g.Key, Value = count ? g.Select(r => r.mChallenge).Distinct().Count() : g.Min(r => r.mTime) })
            .OrderBy(r => count ? -r.Value : r.Value).ToList();
        string Rows(int aFrom, int aTo)
        {
            return string.Join(", ", Enumerable.Range(aFrom, aTo - aFrom).Select(i => rows[i].Name + ", " + rows[i].UID + ", " + rows[i].Value + ", " + (i + 1)));
        }
        int me = rows.FindIndex(r => r.UID == uid);
        return Rows(0, Math.Min(10, rows.Count)) + "#"
             + (me < 0 ? "" : Rows(Math.Max(0, me - 2), Math.Min(rows.Count, me + 3))) + "#"
             + (me < 0 ? "" : (int)Math.Ceiling(100.0 * (me + 1) / rows.Count) + "%");
    }
}
