/*
 * Fills the detail labels for one strategy: name, level, upgrade cost, per-level attribute changes
 * and the counter bonus. When the upgrade map is empty it shows the max-level text and leaves the
 * attribute label as it was. The counter-bonus label is only written when that map has entries.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.cache;
public class StrategyDetailScript : SceneViewer {
	
	public UILabel labelName;
	
	public UILabel labelLv;
	
	public UILabel labelAttribute;
	
	public UILabel labelInfo;
	
	public UILabel labelXiaoHao;
	
	public UILabel labelLvInfo;
	
	public PlayerStrategyResponse Response{set{
		
		labelName.text=value.Strategy_name;
			
		labelLv.text=value.Strategy_level+"级";
		
		labelXiaoHao.text="升级需要消耗知识："+value.Consume;
		
		if(value.UpgradeAttributeMap!=null&&value.UpgradeAttributeMap.Count>0){
		
			string attributeMsg=string.Empty;
			
			foreach(byte key in value.UpgradeAttributeMap.Keys){
			
				// Each line is sign, value, then property name; for example, a value of 5 gives
				// "+5" and the name. Negative values keep their own minus sign, and zero gets no
				// sign. Every key must exist in PropertiesNameMapping.
				attributeMsg+=(value.UpgradeAttributeMap[key]>0?"+":string.Empty)+value.UpgradeAttributeMap[key]+GameCache.PropertiesNameMapping[key]+"\n";
			
			}
			
			labelAttribute.text=attributeMsg;
		}else{
		
			labelLvInfo.text="已达最大等级";
		
		}
		
		if(value.UpgradeSubjoinAttributeMap!=null&&value.UpgradeSubjoinAttributeMap.Count>0){
			string temString="克制达成，";
			
			int index=0;
			
			foreach(byte key in value.UpgradeSubjoinAttributeMap.Keys){
			
				temString+=GameCache.PropertiesNameMapping[key]+(value.UpgradeSubjoinAttributeMap[key]>0?"+":string.Empty)+value.UpgradeSubjoinAttributeMap[key];
			
				// Commas go between entries but not after the last one; two entries give
				// "克制达成，A+3,B+2".
				if(index<value.UpgradeSubjoinAttributeMap.Count-1){
					temString+=",";
				}
				index++;
			
			}
			
			labelInfo.text=temString;
			
		}
		
	}}
	
	
	
	
	
}
