using UnityEngine;
using com.think.messages;
public class StandingItem : MonoBehaviour 
{
	
	public UILabel labelRankName;
	
	public UICheckbox checkBox;
	
	public StandingViewScript MParnt { get; set; }
	
	private TopTypeResponse response;
	
	/// <summary>
	/// MParnt must be assigned before this setter, which makes the checkbox a radio button under
	/// the parent view and routes clicks to SelectRankItem.
	/// </summary>
	public TopTypeResponse Response
	{
		get
		{
			return response;
		}
		set
		{
			response = value;
			labelRankName.text = response.Type_name;
			checkBox.radioButtonRoot = MParnt.gameObject.transform;
			checkBox.eventReceiver = gameObject;
			checkBox.functionName = "SelectRankItem";
		}
	}
	
	/// <summary>
	/// Asks the parent to switch rank and allows it to send a request.
	/// </summary>
	private void SelectRankItem(){
		MParnt.SelectRank(response,false,true);
	}

}
