/*
 * Shows an ending text and records achievements. Each new achievement is saved, and the stored
 * best count of endings is raised whenever the total grows.
 */
using UnityEngine;

public class Gameover : MonoBehaviour {
	public TypeWriter tw;
	public UnityEngine.UI.Scrollbar sb;
	
	void Start () {
	}
	
	public void ending(string ending_txt){
		tw.new_text(ending_txt);
		sb.value = 1f;
	}
	
	public void unlock_achieve(int id){
		if(GV.achieved[id] == 0){
			GV.achieved[id] = 1;
			EncryptedPlayerPrefs.SetInt("achieved_"+id, 1);
			ChartManager.unlock_achievement(id);
		}
			
		// The total counts unlocked flags; for example {1,0,1} gives 2, which beats a stored best
		// of 1.
		int tot_endings = 0;
		for(int i=0; i<GV.num_achieve; i++)
			tot_endings += GV.achieved[i];
		
		Debug.Log("tot_endings="+tot_endings);
		if(tot_endings > GV.max_endings){
			GV.max_endings = tot_endings;
			EncryptedPlayerPrefs.SetInt("max_endings", GV.max_endings);
			ChartManager.update_leaderboard(GV.max_endings);
		}
	}	
}
