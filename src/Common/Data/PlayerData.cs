/*
 * Keeps the roster keyed by player id and two ordered id lists for the current and defence teams;
 * SetData rebuilds all three together.
 */
using System.Collections.Generic;
using Common.Players;

namespace Common.Data
{
    /// <summary>
    /// The user's roster and teams from the server: { "players": [PlayerDB...], "team": [pid...],
    /// "defance_team": [pid...] }.
    /// </summary>
    public class PlayerData : IGameDatas
    {
        private readonly Dictionary<string, PlayerDB> _players = new Dictionary<string, PlayerDB>();
        private readonly List<string> _nowTeam = new List<string>();
        private readonly List<string> _defanceTeam = new List<string>();

        public void SetData(Json data)
        {
            // Clearing first makes each call replace the earlier data instead of adding to it.
            Clear();
            foreach (var player in data["players"])
            {
                var db = new PlayerDB(player.Value);
                // When a player id repeats, the later entry is kept.
                _players[db.PlayerId] = db;
            }
            foreach (var pid in data["team"])
            {
                // Team ids are kept as sent, with order and repeats, and they need not be in the
                // roster.
                _nowTeam.Add((string)pid.Value);
            }
            foreach (var pid in data["defance_team"])
            {
                _defanceTeam.Add((string)pid.Value);
            }
        }

        public void Clear()
        {
            _players.Clear();
            _nowTeam.Clear();
            _defanceTeam.Clear();
        }

        /// <summary>
        /// Null when the pid is not in the roster.
        /// </summary>
        public PlayerDB GetPlayerByPlayerId(string pid)
        {
            PlayerDB player;
            return _players.TryGetValue(pid, out player) ? player : null;
        }

        public bool IsInNowTeam(string pid)
        {
            return _nowTeam.Contains(pid);
        }

        public bool IsInDefanceTeam(string pid)
        {
            return _defanceTeam.Contains(pid);
        }

        public bool IsInNowBothTeam(string pid)
        {
            // True only when the pid is in both the current team and the defence team.
            return IsInNowTeam(pid) && IsInDefanceTeam(pid);
        }
    }
}
