using UnityEngine;
using UnityEngine.UI;
using System.IO;
using System.Diagnostics;

[AddComponentMenu("NGUI/Internal/FQMenu")]
public class FQMenu : MonoBehaviour{
    public static FQMenu mInstance;//菜单单例
    public static bool mRayDebug;//控制射线发射情况
    public static Rect windowRect;
    public static FileStream file;
    public static StreamWriter sw; 
    public static bool dakai;

    public static bool debugRaycast {//开启时创建单例
        get { return mRayDebug; }
        set {
			mRayDebug = value;
			if (value && Application.isPlaying) {
				CreateInstance();//创建单例
            }
		}
    }
    /// <summary>
    /// 创建单例
    /// </summary>
    public static void CreateInstance(){
        // Only the first call creates the object; later calls keep the existing instance.
        if (mInstance == null){
            GameObject go = new GameObject("_NGUI FQMenu");//创建游戏物体
            mInstance = go.AddComponent<FQMenu>();//添加脚本
            DontDestroyOnLoad(go);//切换场景不销毁
        }
    }
	//输出日志
    public static void LogString(string text) {
        UnityEngine.Debug.Log(text);
    }
    // Use this for initialization
    public void Start () {
	
	}
	// Update is called once per frame
	public void Update () {
        
    }
    public void OnGUI(){
        DrawB();
    }

    public void DrawB() {
        //设定文本上下左右居中
        GUI.skin.customStyles[0].alignment = TextAnchor.MiddleCenter;
        GUI.skin.customStyles[0].fontSize = 17;
        float x = 15;
        // Places the 35 px tall label flush with the bottom edge; at a 720 px screen height, y is
        // 685.
        float y = Screen.height - 35;

        GUI.skin.customStyles[0].normal.textColor = Color.black;
        // The black copy is drawn first, offset 2 px right and down, so the yellow copy drawn
        // after it paints over it and the black shows only as a drop shadow.
        GUI.Label(new Rect(x + 2, y + 2, 150, 35), "Sample汉化/手游交流群\n100000001", GUI.skin.customStyles[0]);

        GUI.skin.customStyles[0].normal.textColor = Color.yellow;
        GUI.Label(new Rect(x, y, 150, 35), "Sample汉化/手游交流群\n100000001", GUI.skin.customStyles[0]);

    }



}
