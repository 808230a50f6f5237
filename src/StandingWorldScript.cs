/*
 * World ranking screen where a kill-count list and per-category player lists share
 * gridRankListDetail. Response fills the grid with SkillNumItem rows, and SelectRank replaces them
 * with StandingRankDetailItem rows for a category, or requests the category when it is not loaded.
 * Because both row kinds live in one grid, each fill clears both lists first. _OnStart sends no
 * request, so the data has to be supplied from outside.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.think.messages;
using com.think.data.cache.player;
using com.think.data.prefab;
public class StandingWorldScript : SceneViewer 
{
	
	public UILabel labelRank;//排行
	
	/// <summary>
	/// Header of the third column; SelectRank changes its text for type 16.
	/// </summary>
	public UILabel mlabelRank3;//排行
	
	private UnityEngine.Object objRankItem;

	private List<SkillNumItem> rankList;
	
	public UIGrid gridRankListDetail;
	
	private UnityEngine.Object objRankListDetailItem;

	private List<StandingRankDetailItem> rankDetailList;
	
	private Color[] rankColors;
	
	public UIDraggablePanel mPanel;
	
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
		
	
	}
	
	
	public KillNumRankListResponse Response
	{
		set
		{
			// KillNumList must not be null; an empty list leaves the grid empty after it is
			// cleared.
			List<KillNumRankResponse> list=value.KillNumList;
			
			ClearRankList();
			
			ClearRankDetailList();
			
			if (list.Count>0)
			{
				if(rankList==null){
					rankList=new List<SkillNumItem>();
				}
				if (objRankItem == null)
				{
					// The kill-count rows use their own prefab, RANK_SKILL_ITEM, separate from the
					// player-row prefab.
					objRankItem = PrefabComponentManager.instance.GetPrefabComponent(Param.RANK_SKILL_ITEM);
				}
                foreach ( KillNumRankResponse response2 in list)
                {
					SkillNumItem sie= Utils.getInst(gridRankListDetail.gameObject, objRankItem).GetComponent<SkillNumItem>();
					 sie.Response = response2;
					 rankList.Add(sie);
				}
				
				gridRankListDetail.Reposition();
			}
		}
	}
	
	
	
	
	
	
	private void ClearRankList()
	{
		if(rankList!=null){
			foreach(SkillNumItem si in rankList){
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
	
	
	/// <summary>
	/// Follows the same switching rule as StandingViewScript.SelectRank. The panel reset and column
	/// header update run on every call, even when nothing changed.
	/// </summary>
	internal void SelectRank (TopTypeResponse response,bool isCurrent,bool isSend)
    {
		if(this.rankType!=response.Type||isCurrent){
			this.rankType=response.Type;
			labelRank.text=response.Type_value;
			
			if(response.Top==null){
				if(isSend){
					RequestFactory.SendTopRequest(response.Type);
	
				}	
			}else{
				if (objRankListDetailItem == null)
				{
					objRankListDetailItem = PrefabComponentManager.instance.GetPrefabComponent(Param.RANK_LIST_DETAIL_ITEM);
				}
				// The kill-count rows are removed here because they share the grid with the player
				// rows.
				ClearRankList();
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
					
					// Rows of type 16 have their collider disabled, so clicking them never opens
					// the player viewer.
					sie.gameObject.collider.enabled= response.Type!=16;
					
					rankDetailList.Add(sie);
					if(response2.Top_id<4){
						sie.BackgroundColor=rankColors[response2.Top_id-1];
					}
                }
				gridRankListDetail.Reposition();
			}
		}	
		// The drag panel snaps back on every call, so the list starts from its reset position.
		mPanel.ResetPosition();
		mlabelRank3.text=response.Type==16?"国家":"主公";
	}
	
}
