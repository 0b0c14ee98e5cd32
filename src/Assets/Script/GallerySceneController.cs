/*
 * Builds a two-by-two gallery grid under goUIPanel. For each of the four slots it reads the slot's
 * unlock flag from PlayerPrefs, then instantiates either that slot's photo prefab or a shared lock
 * prefab. It places the result at the slot's fixed local position and scale. galleryDetail opens a
 * detail popup for a chosen picture, and delGalleryDetailObj removes that popup again and releases
 * unused assets.
 */
using UnityEngine;

public class GallerySceneController : MonoBehaviour {

	public GameObject goUIPanel;
	private GameObject goGalleryDetail;
	private GameObject goGalleryDetailImg;
	private UISprite uisGalleryDetailImg;

	private GameObject goGalleryLock1;
	private GameObject goGalleryLock2;
	private GameObject goGalleryLock3;
	private GameObject goGalleryLock4;
	private GameObject goGalleryIcon1;
	private GameObject goGalleryIcon2;
	private GameObject goGalleryIcon3;
	private GameObject goGalleryIcon4;
	
	/// <summary>
	/// Only a stored value of 1 counts as unlocked. A missing key reads as 0, and any other value
	/// shows the lock.
	/// </summary>
	private int iGallery1Flg;
	private int iGallery2Flg;
	private int iGallery3Flg;
	private int iGallery4Flg;
	private GameObject goLoadPrefab;
	private GameObject goLoadPrefabLock;
	/// <summary>
	/// Slots sit 190.6 apart horizontally and 198.83 apart vertically (30 down to -168.83), so
	/// slots 1 and 2 form the top row and slots 3 and 4 the bottom row.
	/// </summary>
	private Vector3 IconLock1Pos = new Vector3(   0.0f,  30.0f,  0.0f );
	private Vector3 IconLock2Pos = new Vector3( 190.6f,  30.0f,  0.0f );
	private Vector3 IconLock3Pos = new Vector3(   0.0f,-168.83f, 0.0f );
	private Vector3 IconLock4Pos = new Vector3( 190.6f,-168.83f, 0.0f );
	/// <summary>
	/// Unlocked icons use iconScale and lock placeholders use iconLockScale. Both currently hold
	/// the same 0.65 x/y values.
	/// </summary>
	private Vector3 iconScale = new Vector3( 0.65f, 0.65f, 0.00f );
	private Vector3 iconLockScale = new Vector3( 0.65f, 0.65f, 0.00f );

	private void Start () {
		iGallery1Flg = PlayerPrefs.GetInt( "Gallery1Flg", 0 );
		iGallery2Flg = PlayerPrefs.GetInt( "Gallery2Flg", 0 );
		iGallery3Flg = PlayerPrefs.GetInt( "Gallery3Flg", 0 );
		iGallery4Flg = PlayerPrefs.GetInt( "Gallery4Flg", 0 );
		//ロック状態をprefabで取得
		goLoadPrefabLock = (GameObject)Resources.Load( "Prefabs/GalleryScene/Photo1_Lock", typeof( GameObject ) );
		if( iGallery1Flg == 1 ){
			goLoadPrefab = (GameObject)Resources.Load( "Prefabs/GalleryScene/Photo1", typeof( GameObject ) );
			// Spawned at this object's transform, then moved into the panel by
			// ajustInstantiateObj.
			goGalleryIcon1 = (GameObject)Instantiate( goLoadPrefab, this.transform.position,  this.transform.rotation );
			ajustInstantiateObj( goGalleryIcon1, goUIPanel,  IconLock1Pos, iconScale);
		}else{
			goGalleryLock1 = (GameObject)Instantiate( goLoadPrefabLock, this.transform.position,  this.transform.rotation );
			ajustInstantiateObj( goGalleryLock1, goUIPanel,  IconLock1Pos, iconLockScale);
		}
		if( iGallery2Flg == 1 ){
			goLoadPrefab = (GameObject)Resources.Load( "Prefabs/GalleryScene/Photo2", typeof( GameObject ) );
			goGalleryIcon2 = (GameObject)Instantiate( goLoadPrefab, this.transform.position,  this.transform.rotation );
			ajustInstantiateObj( goGalleryIcon2, goUIPanel,  IconLock2Pos, iconScale);
		}else{
			goGalleryLock2 = (GameObject)Instantiate( goLoadPrefabLock, this.transform.position,  this.transform.rotation );
			ajustInstantiateObj( goGalleryLock2, goUIPanel,  IconLock2Pos, iconLockScale);
		}
		if( iGallery3Flg == 1 ){
			goLoadPrefab = (GameObject)Resources.Load( "Prefabs/GalleryScene/Photo3", typeof( GameObject ) );
			goGalleryIcon3 = (GameObject)Instantiate( goLoadPrefab, this.transform.position,  this.transform.rotation );
			ajustInstantiateObj( goGalleryIcon3, goUIPanel,  IconLock3Pos, iconScale);
		}else{
			goGalleryLock3 = (GameObject)Instantiate( goLoadPrefabLock, this.transform.position,  this.transform.rotation );
			ajustInstantiateObj( goGalleryLock3, goUIPanel,  IconLock3Pos, iconLockScale);
		}
		if( iGallery4Flg == 1 ){
			goLoadPrefab = (GameObject)Resources.Load( "Prefabs/GalleryScene/Photo4", typeof( GameObject ) );
			goGalleryIcon4 = (GameObject)Instantiate( goLoadPrefab, this.transform.position,  this.transform.rotation );
			ajustInstantiateObj( goGalleryIcon4, goUIPanel,  IconLock4Pos, iconScale);
		}else{
			goGalleryLock4 = (GameObject)Instantiate( goLoadPrefabLock, this.transform.position,  this.transform.rotation );
			ajustInstantiateObj( goGalleryLock4, goUIPanel,  IconLock4Pos, iconLockScale);
		}
	}

	/// <summary>
	/// Reparents first and then sets the local scale and position, so both are taken relative to
	/// parentObj. Assigning transform.parent afterwards would keep the world values and rewrite the
	/// locals.
	/// </summary>
	protected void ajustInstantiateObj( GameObject ajustObj, GameObject parentObj, Vector3 pos, Vector3 scale ){
		ajustObj.transform.parent = parentObj.transform ;
		ajustObj.transform.localScale = scale;
		ajustObj.transform.localPosition = pos;
	}

	private void Update () {
	
	}

	/// <summary>
	/// Only numbers 2 to 4 change the sprite. Number 1, or any value outside 2 to 4, keeps the
	/// prefab's own Img sprite. Each call creates a new detail object and overwrites
	/// goGalleryDetail, so delGalleryDetailObj removes only the latest one.
	/// </summary>
	private void galleryDetail( int GalleryNo ) {
		goLoadPrefab = (GameObject)Resources.Load( "Prefabs/GalleryScene/GalleryDetail", typeof( GameObject));
		goGalleryDetail = (GameObject)Instantiate(goLoadPrefab, this.transform.position,  this.transform.rotation );
		ajustInstantiateObj( goGalleryDetail, goUIPanel,  new Vector3(0, 0, 0), new Vector3( 0.65f, 0.65f, 0.00f ) );
		goGalleryDetailImg = goGalleryDetail.transform.FindChild( "Img" ).gameObject;
		if( GalleryNo >= 2 ){
			// Looks up the component by its type name string rather than by generic type.
			uisGalleryDetailImg = (UISprite)goGalleryDetailImg.GetComponent( "UISprite" );
			switch( GalleryNo ){
				case 2:	uisGalleryDetailImg.spriteName = "GalleryB";	break;
				case 3:	uisGalleryDetailImg.spriteName = "GalleryC";	break;
				case 4:	uisGalleryDetailImg.spriteName = "GalleryD";	break;
			}
		}
	}

	/// <summary>
	/// The reference is cleared before Resources.UnloadUnusedAssets runs, so this field no longer
	/// holds the detail object's assets.
	/// </summary>
	private void delGalleryDetailObj() {
		Destroy( goGalleryDetail );
		goGalleryDetail = null;
		Resources.UnloadUnusedAssets();
	}
}
