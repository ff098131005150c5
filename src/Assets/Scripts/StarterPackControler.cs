using UnityEngine;

public class StarterPackControler : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		 
	}

	public void closeStarterPack(){ 
		if(GameManage.instance && GameManage.instance._gameWin.activeInHierarchy){
			GameManage.instance.GameWin();
		}else if(GameManage.instance && GameManage.instance._gameLose.activeInHierarchy){ 
			GameLost.intance.BackMap();
		}
		gameObject.SetActive(false);
	}
}
