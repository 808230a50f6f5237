/*
 * One row of the kill-count ranking; setting Response fills the rank, kill count, name and faction
 * labels and keeps the user ID.
 */
using UnityEngine;
using com.think.messages;
public class SkillNumItem : MonoBehaviour {
	
	
	public UILabel[] labelRanks;
	
	public UISprite spriteBackground;
	
	private int userId;
	
	private KillNumRankResponse response;
	
	public KillNumRankResponse Response
	{
		set
		{
			response = value;
			userId = response.UserId;
			// labelRanks needs at least four entries: rank, kill count, name and faction, in that
			// order.
			labelRanks[0].text=System.Convert.ToString(response.Rank);  
			labelRanks[1].text=response.KillNum.ToString();
			labelRanks[2].text= response.UserName;
			// Clan values other than 1 to 3 leave the faction label as it was.
			if(response.Clan==1){
				labelRanks[3].text="魏";
			}else if(response.Clan==2){
				labelRanks[3].text="蜀";
			}else if(response.Clan==3){
				labelRanks[3].text="吴";
			}
		}
	}
	
	
	public Color BackgroundColor
	{
		set
		{
			spriteBackground.color = value;
		}
	}
	
	
	private void OnSelection()
	{
		
	
	
	}
	
}
