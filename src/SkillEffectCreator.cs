/*
 * Spawns the visual effects for skills in a fight. createXiQiS attaches an effect chosen by the
 * attacker's side under the attacker. CreateSK picks a prefab from the skill ID and the target's
 * side, then uses the config's Keep value to decide where to place it. It instantiates one copy
 * per chosen transform and passes the effect's timings to the attacker and to every harmed target.
 * Both methods scale the spawned effect's timing through setSpeedRate whenever
 * FightQueue.speedRate is not 1, so FightQueue must be assigned before either is called.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.data.prefab;
using com.think.data.skill;
using com.think.messages;
public class SkillEffectCreator : MonoBehaviour
{
		public FightQueueScript FightQueue{get;set;}
		
		public GameObject createXiQiS(FightSoliderScript attacker)
		{
			// Enemy attackers use config 90002 and all others use 90001; the prefab path comes
			// from that config entry.
			int prefabId=attacker.isEnemy?90002:90001;
			PrefabComponentManager.ComponentConfigItem cci=PrefabComponentManager.instance.GetPrefabComponentConfig(prefabId);
			GameObject o = Instantiate (Resources.Load (cci.Path))as GameObject;
			if(FightQueue.speedRate!=1){
				setSpeedRate(o,FightQueue.speedRate);
			}
			// Parenting under the attacker and resetting the local transform keeps the effect at
			// the attacker's origin, so it moves with the attacker.
			o.transform.parent=attacker.transform;
			o.transform.localPosition = Vector3.zero;
			o.transform.localRotation = Quaternion.identity;
			o.transform.localScale = Vector3.one;
			return o;
		}
		
		public GameObject CreateSK(FightActionResponse action,FightSoliderScript attacker, FightSoliderScript target,FightSoliderScript[] harmTargets,Transform[] mTransEnemy, Transform[] mTransMe)
		{
			int skillId=action.SkillID;
			// Skills aimed at the player's own side use a config entry offset by 10000; for
			// example, skill 123 on a friendly target looks up 10123.
			if(!target.isEnemy){
				skillId+=10000;
			}
			Logger.Log("skillId="+action.SkillID+"/"+skillId+"/"+Utils.getCurrentTime());
			PrefabComponentManager.ComponentConfigItem cci=PrefabComponentManager.instance.GetPrefabComponentConfig(skillId);
			byte keep = cci.Keep;
			Transform aimTrans = target.transform;
			// Index 0 holds the primary placement; it starts as the target and is overwritten with
			// the chosen aim after the switch.
			List<Transform> aimTransList=new List<Transform>();
			aimTransList.Add(aimTrans);
			switch (keep)
				{
				case 1:
					// Keep 1 places the effect at slot 4 of the target side's transform array.
					aimTrans = target.isEnemy ? mTransEnemy [4] : mTransMe [4];
					break;
				case 2:
					aimTrans = target.transform;
					break;
				case 3:
					// Picks the middle slot of the target's row of three: GroupIndex 5 gives 3*1+1
					// = 4, and GroupIndex 2 gives 1.
					int middle = 3 * (target.GroupIndex / 3) + 1;
					aimTrans = target.isEnemy ? mTransEnemy [middle] : mTransMe [middle];
					break;
				case 4:
					// Picks the target's column: GroupIndex 5 gives 2, so the effect lands at slot
					// 2 of that side's array.
					int tc = target.GroupIndex % 3;
					aimTrans = target.isEnemy ? mTransEnemy [tc] : mTransMe [tc];
					break;
				case 5:// aoe效果
						for (int i=0;harmTargets!=null&&i<harmTargets.Length;i++)
						{
							// Skips empty entries and the harmed target already held at index 0 so
							// its effect is not spawned twice.
							if(harmTargets[i]==null||harmTargets[i].transform.Equals(aimTrans)){
								continue;
							}
							aimTransList.Add(harmTargets[i].transform);
						}
						break;
					}			
			// For Keep 1 to 4 this replaces the target with the computed slot; for Keep 5 and any
			// other value it stays the target.
			aimTransList[0]=aimTrans;
				
			GameObject obj=null;
			// One effect is spawned per entry, but only the last one spawned is returned.
			foreach (Transform trans in aimTransList){
				obj= (GameObject)Instantiate (Resources.Load (cci.Path));
				if(FightQueue.speedRate!=1){
					setSpeedRate(obj,FightQueue.speedRate);
				}
				// The effect becomes a sibling of the aim transform at the same local position, so
				// it does not follow later moves of that transform.
				obj.transform.parent=trans.parent;
				obj.transform.localPosition = trans.localPosition;
				obj.transform.localRotation = Quaternion.identity;
				obj.transform.localScale = Vector3.one;
				// These 0.5 second defaults apply when the prefab root has no
				// SM_destroyThisTimedC; otherwise the values already scaled by setSpeedRate are
				// used.
				float skillTime=0.5f;
				float destroyTime=0.5f;
				SM_destroyThisTimedC component=obj.GetComponent<SM_destroyThisTimedC>();
				if(component!=null)
				{
					skillTime=component.skillTime;
					destroyTime=component.destroyTime;
				}
				// This runs once per spawned effect, so an AOE skill with several entries calls
				// beginAttackerSkill and every beginTargetSkill several times.
				if(attacker!=null){
					attacker.beginAttackerSkill(skillTime);
				}
				
				if(harmTargets!=null){
					foreach (FightSoliderScript harmTarget in harmTargets)
					{
						if(harmTarget!=null){
							harmTarget.beginTargetSkill(destroyTime);
						}
					}
				}
			}
			return obj;
		}

		
		/// <summary>
		/// Multiplies the duration-like values in the effect's hierarchy by speedRate; with a rate
		/// of 0.5, a 2 second destroyTime becomes 1 second. Only the first SM_destroyThisTimedC
		/// found, searching the root and its children, is scaled.
		/// </summary>
		private void setSpeedRate(GameObject o, float speedRate)
		{
			SM_destroyThisTimedC dt = o.GetComponentInChildren<SM_destroyThisTimedC> ();
			if (dt != null) {
				dt.destroyTime*=speedRate;
				dt.skillTime*=speedRate;
			}
			ParticleEmitter[] ees=o.GetComponentsInChildren<ParticleEmitter>();
			if(ees!=null)
			{
				for(int i=0,j=ees.Length;i<j;i++)
				{
					ees[i].minEnergy*=speedRate;
					ees[i].maxEnergy*=speedRate;
				}
			}
			UITweener[] uits=o.GetComponentsInChildren<UITweener>();
			if(uits!=null){
				for(int i=0,j=uits.Length;i<j;i++){
					uits[i].delay*=speedRate;
					uits[i].duration*=speedRate;
				}
			}
			
			ParticleSystem[] pss=o.GetComponentsInChildren<ParticleSystem>();
			if(pss!=null){
				for(int i=0,j=pss.Length;i<j;i++){
					// Only the particle lifetime is scaled; emission rate and speed keep their
					// prefab values.
					pss[i].startLifetime*=speedRate;
				}
			}
			
		}

}
