// Stand-in base for the outside service plug-ins (ads, offer wall, billing, leaderboard, notifications,
// rate dialog): each message received is recorded in `calls` and logged as one line.
using System.Collections.Generic;
using UnityEngine;

public class ServiceStandIn : MonoBehaviour
{
	public List<string> calls = new List<string>();

	protected void Note(string line)
	{
		calls.Add(line);
		Engine.Say(line);
	}
}
