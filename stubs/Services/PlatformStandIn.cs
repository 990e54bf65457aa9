// Stand-in for the leaderboard, local-notification and rate-dialog plug-ins on "mainGUI" and "Main Camera":
// each message is recorded and logged, nothing is shown or scheduled.
using UnityEngine;

public class PlatformStandIn : ServiceStandIn
{
	void connectGooglePlay() { Note("leaderboard: connectGooglePlay"); }
	void showLeaderBoard_() { Note("leaderboard: showLeaderBoard_"); }
	void submitScore_(object score) { Note("leaderboard: submitScore_ " + score); }
	void CancelAll() { Note("notifications: CancelAll"); }
	void Local() { Note("notifications: Local"); }
	void Local_sale(int per) { Note("notifications: Local_sale " + per); }
	void Local_sale_last(int per) { Note("notifications: Local_sale_last " + per); }
	void RateDialogPopUp() { Note("rate: RateDialogPopUp"); }
}
