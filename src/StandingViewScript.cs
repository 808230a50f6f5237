/*
 * Leaderboard screen. On start it requests the category list with type 0, and Response builds one
 * StandingItem per category in gridRank. SelectRank switches the shown category: if that
 * category's player list is not loaded, it sends a request. The list then arrives through
 * TopResponse, which shows it and caches it on the matching category item, so switching back later
 * redraws it without another request. rankType holds the category currently shown.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;
using com.think.data.prefab;
using System;

public class StandingViewScript : SceneViewer 
{

	public UILabel labelRank;//排行
	
	public UIGrid gridRank;
	
	private UnityEngine.Object objRankItem;

	private List<StandingItem> rankList;
	
	public UIGrid gridRankListDetail;
	
	private UnityEngine.Object objRankListDetailItem;

	private List<StandingRankDetailItem> rankDetailList;
	
	/// <summary>
	/// Background colors for ranks 1, 2 and 3, filled in _OnAwake.
	/// </summary>
	private Color[] rankColors;
	
	
	private int rankType;

	protected override void _OnAwake ()
	{
		base._OnAwake ();
		rankColors=new Color[3];
		rankColors[0]=Color_.GetColor(255,127,107);
		rankColors[1]=Color_.GetColor(255,215,32);
		rankColors[2]=Color_.GetColor(145,255,232);
	}
	
	protected override void _OnStart ()
	{
		base._OnStart ();
		RequestFactory.SendTopRequest(0);
	
	}
	
	
	public TopResponse Response
	{
		set
		{
			TopResponse response=value;
			
			// Both grids are emptied on every new category list, including the players shown for
			// the previously selected category.
			ClearRankList();
			
			ClearRankDetailList();
			
			// If top is not set, both grids stay empty.
			if (response.__isset.top)
			{
				if(rankList==null){
					rankList=new List<StandingItem>();
				}
				if (objRankItem == null)
				{
					objRankItem = PrefabComponentManager.instance.GetPrefabComponent(Param.RANK_ITEM);
				}
                foreach (TopTypeResponse response2 in response.Top)
                {
					StandingItem sie= Utils.getInst(gridRank.gameObject, objRankItem).GetComponent<StandingItem>();
					// MParnt must be set before Response, because the Response setter reads it.
					sie.MParnt=this;
					 sie.Response = response2;
					 rankList.Add(sie);
				}
				
				gridRank.Reposition();
				
			}
			
		}
	}
	
	
	
	public TopTypeResponse TopResponse
	{
		set
		{
			
			TopTypeResponse response=value;
			
			// Every arriving list is shown: a new type switches to it, and the current type
			// redraws because isCurrent is true. isSend is false, so this never sends another
			// request.
			SelectRank(response,response.Type==rankType,false);
			
			if(rankList!=null){
				foreach(StandingItem si in rankList){
					// Storing Top on the category item's response lets later calls to SelectRank
					// draw from it instead of sending a request.
					if(si.Response.Type==response.Type){
						si.Response.Top=response.Top;
						break;
					}
				}
			}
			
			
		}
	}
	
	
	
	
	private void ClearRankList()
	{
		if(rankList!=null){
			foreach(StandingItem si in rankList){
					// DestroyImmediate removes the rows at once, so the following Reposition only
					// lays out the new rows.
					DestroyImmediate(si.gameObject);
			}
			rankList.Clear();
		}
	}
	
	private void ClearRankDetailList()
	{
		if(rankDetailList!=null){
			foreach(StandingRankDetailItem si in rankDetailList){
					DestroyImmediate(si.gameObject);
			}
			rankDetailList.Clear();
		}
	}
	
	
	internal void SelectRank (TopTypeResponse response,bool isCurrent,bool isSend)
    {
		// Clicking the category already shown does nothing unless isCurrent forces a redraw.
		if(this.rankType!=response.Type||isCurrent){
			this.rankType=response.Type;
			labelRank.text=response.Type_value;
			
			// A null Top means the category has not been loaded yet; a request is sent only when
			// isSend is true.
			if(response.Top==null){
				if(isSend){
					RequestFactory.SendTopRequest(response.Type);
	
				}	
			}else{
				if (objRankListDetailItem == null)
				{
					objRankListDetailItem = PrefabComponentManager.instance.GetPrefabComponent(Param.RANK_LIST_DETAIL_ITEM);
				}
				if(rankDetailList==null){
					rankDetailList=new List<StandingRankDetailItem>();
				}else
				{
					ClearRankDetailList();
				}
				foreach (TopPlayerResponse response2 in response.Top)
                {
					StandingRankDetailItem sie= Utils.getInst(gridRankListDetail.gameObject, objRankListDetailItem).GetComponent<StandingRankDetailItem>();
					sie.Response = response2;
					rankDetailList.Add(sie);
					// Top_id 1 to 3 map to rankColors 0 to 2; for example, Top_id 2 takes
					// rankColors[1].
					if(response2.Top_id<4){
						sie.BackgroundColor=rankColors[response2.Top_id-1];
					}
                }
				gridRankListDetail.Reposition();
			}
		}	
	}
	
}
