/*
 * Shows an equipment model in a 3D viewport beside the UI: dragging spins it about Y and scales
 * it, and this object's height follows the scale. SetScreenParam sizes Cam3D and the drag
 * collider, in Start or every frame when executeInUpdate is set. OnEnable clears m_isDecide and
 * replays ActiveTweener.
 */
using UnityEngine;

public class EquipModelView : MenuBase {
	public Transform	TargetModel;
	public BoxCollider	DragBoxCollider;
	public bool			executeInUpdate;
	public Camera		Cam2D;
	public Camera		Cam3D;
	public float		YOffsetDuringDrag;

	public UITweener	ActiveTweener;

	private float	MaxScale = 2.3f;
	private float	ModelScale = 1f;
	public float	offsetLeft = 665f;
	private	float	pixadj = 1f;

	public float maxScale{
		get { return MaxScale; }
	}

	public void SetBegin()
	{
		this.gameObject.SetActive(true);
	}

	public void SetEnd()
	{
		// Hides only while m_isDecide is false, then sets it, so repeat calls do nothing until
		// OnEnable clears it.
		if(!m_isDecide)
		{
			SetEndAnim();
		}
		m_isDecide = true;
    }

	private void SetBeginAnim()
	{
		if(ActiveTweener != null)
		{
			ActiveTweener.ResetToBeginning();
			ActiveTweener.Play(true);
		}
	}

	private void SetEndAnim()
	{
		m_isDecide = false;
		this.gameObject.SetActive(false);
	}

	void OnEnable(){
		m_isDecide = false;
		SetBeginAnim();
	}

	void	OnDrag(Vector2 delta){
		TargetModel.Rotate (0, - delta.x * pixadj, 0);
		
		// Adds 0.01 scale per adjusted pixel, clamped to [1, MaxScale]: delta.y 50 at pixadj 1
		// adds 0.5.
		ModelScale += delta.y * pixadj * 0.01f;
		if(ModelScale < 1f ) ModelScale = 1f;
		if(ModelScale > MaxScale) ModelScale = MaxScale;
		
		TargetModel.localScale = new Vector3(ModelScale, ModelScale, ModelScale);
		
		DragOffsettingY();
	}
	
	private void	DragOffsettingY(){
		if(YOffsetDuringDrag != 0){
			// With YOffsetDuringDrag 100, scale 1 gives y 0, and scale 2.3 gives a ratio of
			// 1.3/2.3 ≈ 0.565, so y ≈ 56.5.
			float ratio = (ModelScale - 1) / MaxScale;
			
			Vector3 newPos =	this.transform.localPosition;
			
			newPos.y =	YOffsetDuringDrag * ratio;
			
			this.transform.localPosition	=	newPos;
		}
	}
	
	public	float	GetScale(){
		return ModelScale;
	}
	
	public	void	SetScale(float scale){
		ModelScale	=	scale;
		
		if(ModelScale < 1.0f){
			ModelScale	=	1f;
		}
		if(ModelScale > MaxScale){
			ModelScale = MaxScale;
		}
		
		TargetModel.localScale = new Vector3 (ModelScale, ModelScale, ModelScale);
		
		DragOffsettingY();
	}

	void Awake() 
	{

	}

	void Start ()
	{	
		m_isDecide = false;
		SetScreenParam();
		SetBeginAnim();
	}

	void	SetScreenParam(){
		pixadj = NGUITools.FindInParents<UIRoot>(gameObject).pixelSizeAdjustment;
		
		// Turns offsetLeft into a fraction of screen width: 665 on a 1330-wide screen at pixadj 1
		// gives 0.5, so Cam3D starts 0.5 right of Cam2D and is 0.5 narrower.
		float	ratio	=	(float)offsetLeft / ((float)Screen.width * pixadj);

		Rect newRect = new Rect(Cam2D.rect.x + ratio,  Cam2D.rect.y, Cam2D.rect.width - ratio,  Cam2D.rect.height);

		Cam3D.rect	=	newRect;
		
		DragBoxCollider.size	=	new Vector3(Screen.width * pixadj * newRect.width, DragBoxCollider.size.y, DragBoxCollider.size.z);
		// A negative half-width centre makes the collider extend leftward from this object's
		// origin.
		DragBoxCollider.center	=	new Vector3(DragBoxCollider.size.x * -0.5f, DragBoxCollider.center.y, DragBoxCollider.center.z);
	}

	void Update ()
	{
		if(executeInUpdate){
			SetScreenParam();
		}
	}

}
