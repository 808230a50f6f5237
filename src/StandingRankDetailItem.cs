/*
 * One player row of a leaderboard. Response fills the rank, ranking name and player name, and an
 * optional fourth label shows the change in rank. Clicking a row opens the player viewer for that
 * user, unless the row belongs to the logged-in player.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.cache.player;

public class StandingRankDetailItem : MonoBehaviour 
{
	
	
	
	public UILabel[] labelRanks;

    
	public UISprite spriteBackground;
	
	private int userId;
	
	private TopPlayerResponse response;
	
	public TopPlayerResponse Response
	{
		set
		{
			response = value;
			userId = response.User_id;
			labelRanks[0].text=System.Convert.ToString(response.Top_id);  
			labelRanks[1].text=response.Top_name;
			labelRanks[2].text= response.User_name;
			// The fourth label is optional, so row prefabs with three labels skip the rank-change
			// display.
			if(labelRanks.Length>=4){
				// -1000 marks a new entry; a Contrast of 0 leaves the label's text and color
				// unchanged.
				if(response.Contrast==-1000){
					labelRanks[3].text="新";
				}
				else if(response.Contrast>0){
					// For example, Contrast 3 shows "↑3" in yellow and Contrast -2 shows "↓2" in
					// red.
					labelRanks[3].text="↑"+response.Contrast;
					labelRanks[3].color=Color_.GetColor(255,255,0);
				}else if(response.Contrast<0){
					labelRanks[3].text="↓"+Mathf.Abs(response.Contrast);
					labelRanks[3].color=Color_.GetColor(255,0,0);
				}	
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
		// The row's user ID is compared against the logged-in user's ID, so clicking one's own row
		// does nothing.
		if(  System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id))!= userId  )
        {
			PlayerViewer vs= SceneManager.Instance.loadScene<PlayerViewer>(60085);
			vs.UserID=userId;
        }
		
	
	}
	
}
