using System;
using System.Collections.Generic;
using System.IO;
using com.think.messages;
using LitJson;
using UnityEngine;

/// <summary>
/// Does Unity's part and starts the game: the server stand-in gets the answers of a first look at
/// the ranking, the boot script connects, the ranking screen opens, a rank type is clicked, and what
/// the screen shows is printed. Usage: example [answers.json]
/// </summary>
public class Example
{
    /// <summary>
    /// The answers file: the rank types, the type to click and its players.
    /// </summary>
    public class Answers
    {
        public List<TopTypeResponse> types;
        public int click;
        public List<TopPlayerResponse> players;
    }

    public static void Main(string[] args)
    {
        string file = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "ranking.json");
        Answers answers = JsonMapper.ToObject<Answers>(File.ReadAllText(file));

        TopResponse top = new TopResponse();
        top.Top = answers.types;
        TopTypeResponse players = new TopTypeResponse();
        players.Type = answers.click;
        players.Type_value = answers.types.Find(t => t.Type == answers.click).Type_value;
        players.Top = answers.players;

        using (GameServer.GameServer server = new GameServer.GameServer(GameInfo.instance.Port))
        {
            server.Answer(RequestFactory.TOP, 184, top);
            server.Answer(RequestFactory.TOP, 183, players);

            GameObject uiRoot = new GameObject("UI Root");
            GameObject boot = new GameObject("Start");
            boot.SetActive(false);
            boot.AddComponent<GameStartScript>().uiRoot = uiRoot.transform;
            boot.SetActive(true);
            Host.Frames(1);

            StandingViewScript screen = SceneManager.Instance.loadScene<StandingViewScript>(60203);
            Host.FramesUntil(() => screen.gridRank.transform.children.Count > 0, 5000);
            Console.WriteLine("rank types:");
            StandingItem clicked = null;
            foreach (Transform row in screen.gridRank.transform.children)
            {
                StandingItem item = row.GetComponent<StandingItem>();
                Console.WriteLine("  " + item.labelRankName.text);
                if (item.Response.Type == answers.click)
                {
                    clicked = item;
                }
            }

            Host.Click(clicked);
            Host.FramesUntil(() => screen.gridRankListDetail.transform.children.Count > 0, 5000);
            Console.WriteLine(screen.labelRank.text + ":");
            foreach (Transform row in screen.gridRankListDetail.transform.children)
            {
                StandingRankDetailItem item = row.GetComponent<StandingRankDetailItem>();
                List<string> labels = new List<string>();
                foreach (UILabel label in item.labelRanks)
                {
                    labels.Add(label.text);
                }
                Console.WriteLine("  " + string.Join(" | ", labels) + " | " + item.spriteBackground.color);
            }
        }
    }
}
