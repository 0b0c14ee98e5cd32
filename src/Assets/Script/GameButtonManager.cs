using UnityEngine;

/// <summary>
/// Simple handling of the "OnClick" event -- sends a message to the target object.
/// This script can be attached to any game object that has a collider. If you want to be able to click objects with this script attached then you should also attach a Physics Raycaster to your camera
/// </summary>

public class GameButtonManager : MonoBehaviour
{
	public string functionName;
	public int intArgument;
	public string strArgument;
	public bool selfFlg = true;	//親がGameManagerを持っているかどうか
	public bool arrFlg;	//[intArgument][strArgument]の配列として送信するか

	void OnClick ()
	{
		if (functionName == string.Empty)	return;
				
		GameObject target;//イベント送信先を決定

		if( selfFlg ){
			target = GameObject.FindGameObjectWithTag("GameManager");
		} else {
			target = this.gameObject.transform.root.gameObject;
		}

	    //SendMessage
		if( intArgument != 0 && strArgument != string.Empty || arrFlg ) {//引数待ち[number,str]
			string[] arrArg;
			string int2str = intArgument.ToString();
			arrArg = new string[]{int2str, strArgument};
			target.SendMessage(functionName, arrArg);
		} else if( intArgument != 0 ){
			target.SendMessage(functionName, intArgument);
		} else if( strArgument != string.Empty ) {
			target.SendMessage(functionName, strArgument);
		} else {
			target.SendMessage(functionName);
		}
		
	}

}
