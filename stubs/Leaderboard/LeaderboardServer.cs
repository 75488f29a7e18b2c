// Stand-in for the online leaderboard server: GET /add/NAME/SCORE/SECONDS keeps each name's best
// entry and prints the table. Start it with the loopback address to listen on, such as
// http://localhost:8080/ (the default).
using System.Net;

public class LeaderboardServer {
	public readonly Dictionary<string, (int score, int seconds)> best = new();
	readonly HttpListener listener = new();

	public LeaderboardServer(string prefix) {
		listener.Prefixes.Add(prefix);
		listener.Start();
		new Thread(Serve) { IsBackground = true }.Start();
	}

	void Serve() {
		while (listener.IsListening) {
			HttpListenerContext context;
			try {
				context = listener.GetContext();
			} catch (Exception) {
				return;
			}
			string[] parts = context.Request.RawUrl.Split('/', StringSplitOptions.RemoveEmptyEntries).Select(Uri.UnescapeDataString).ToArray();
			context.Response.StatusCode = 404;
			if (parts.Length == 4 && parts[0] == "add" && int.TryParse(parts[2], out int score) && int.TryParse(parts[3], out int seconds)) {
				lock (best) {
					if (!best.TryGetValue(parts[1], out var entry) || score > entry.score) best[parts[1]] = (score, seconds);
					Console.WriteLine("leaderboard: " + string.Join(", ", best.OrderByDescending(e => e.Value.score).Select(e => e.Key + " " + e.Value.score)));
				}
				context.Response.StatusCode = 200;
			}
			context.Response.Close();
		}
	}

	public void Stop() => listener.Stop();

	static void Main(string[] args) {
		new LeaderboardServer(args.Length > 0 ? args[0] : "http://localhost:8080/");
		Console.WriteLine("leaderboard: listening");
		Thread.Sleep(Timeout.Infinite);
	}
}
