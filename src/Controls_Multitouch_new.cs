using UnityEngine;

/// <summary>
/// Links each touch, by fingerId, to a dragged body. Each finger owns its own spring and line, so
/// fingerId must stay below 11.
/// </summary>
public class Controls_Multitouch_new : MonoBehaviour
{
	/// <summary>
	/// масштабирования чтобы текстура тайлилась на всю длину лучика 
	/// </summary>
	private const float DotsShaderScale = 3f; // обеспечить тайлинг в лучике для 3 текстуры

	//крестик
	public GameObject cross; 
	//невидимая вертикальная плоскость
	public GameObject VerticalPlane; 

	private MeshRenderer verticalPlaneRenderer;

	//флаг крестика
	private bool crossIsOn;

	//лучик от крестика к объекту
	public LineRenderer[] LinesToCross;
	//пружины для объектов
	public ConfigurableJoint[] Springs;

	
	

	/// <summary>
	/// This is a squared distance. On a 1920x1080 screen it is (1920*0.05)^2 = 96^2 = 9216, so
	/// compare it with sqrMagnitude.
	/// </summary>
	private float LimitForTapMove;

	private Camera mainCamera;
	
	
	private bool somethingpressed;
	private bool buttonup;



	//флаги нажатия
	private bool[] tap = new bool[11]; 
	//объекты сматчившиеся с тачами,если null то можно поднимать
	private GameObject[] draggedObjects = new GameObject[11]; 
	private Vector2[] StartTouchPosition = new Vector2[11];

	private float sensitivity = 0.01f;

	// Use this for initialization
	private void Start ()
	{
		mainCamera = Camera.main;

		// LinesToCross and Springs are indexed by fingerId, so both need at least 11 entries or
		// this throws.
		for (int i = 0; i < 11; i++)
		{
			//отключение текстурного офсета у каждой лини 
			LinesToCross[i].material.SetTextureOffset("_MainTex", Vector2.zero);
		}

		verticalPlaneRenderer = VerticalPlane.GetComponent<MeshRenderer>();

		LimitForTapMove = Mathf.Pow(Mathf.Max(Screen.width, Screen.height) * 0.05f, 2);
	}

	/// <summary>
	/// Tries to pick up a body for this finger. The slot stays null if the body is already held by
	/// another finger, has no Rigidbody, or is kinematic.
	/// </summary>
	private void PickUpItem (Touch touch)//достать предмет
	{
		RaycastHit hit = new RaycastHit ();
		//если тач не в неактивной области и попал очистый Raycast
		if (touch.position.x > (Screen.width * 0.1f) && touch.position.x < (Screen.width * 0.9f) &&
			Physics.Raycast (mainCamera.ScreenPointToRay (touch.position).origin,
		                mainCamera.ScreenPointToRay (touch.position).direction, out hit, 300,movableObjects)) 
		{
			// то матч тача и объекта
			draggedObjects [touch.fingerId] = hit.collider.gameObject; 
			
			for (int i = 0; i < 11; i++)
			{
				if (i != touch.fingerId && draggedObjects [i] == draggedObjects [touch.fingerId]) 
				{
					//если объект уже схвачен другим тачем
					draggedObjects [touch.fingerId] = null;
					// Setting i to 11 ends the loop.
					i = 11;
				}
			}
		} 
		else 
		{
			draggedObjects [touch.fingerId] = null;
		}

		//если драггил тот объект нашелся
		if (draggedObjects [touch.fingerId] != null) 
		{
			Rigidbody rb = draggedObjects [touch.fingerId].GetComponent<Rigidbody>();
			//и если есть риджитбоди
			if (rb != null)
			{
				//и если риджитбоди не йизкинематик
				if (!rb.isKinematic)
				{
					//то подключаем к нему пружину
					Springs [touch.fingerId].connectedBody = rb;
				} 
				else //объекты-кинематики не драггим
				{
					draggedObjects [touch.fingerId] = null;
				}
			} 
			else //объекты без риджитбоди не драггим
			{
				draggedObjects [touch.fingerId] = null;
			}
		}
	} //достать предмет
	
	/// <summary>
	/// Defaults: layer 8 holds surfaces for taps, layer 0 holds draggable bodies, and layer 9 holds
	/// the vertical drag plane.
	/// </summary>
	public LayerMask staticOnly = 1 << 8; //маска попадания и регистрации тача 
	public LayerMask movableObjects = 1 << 0; //маска на объекты возможно дрыгать 
	public LayerMask verticalPlane = 1 << 9; //маска на плоскость на которую идет тач

	/// <summary>
	/// Moves the spring anchor to where the touch ray meets the vertical plane, and turns the body
	/// toward the cross (toward the camera for MedicalHistory). If the ray misses the plane,
	/// nothing moves this frame.
	/// </summary>
	private void MoveItemToPosition(GameObject go, Touch touch)
	{
		RaycastHit hit = new RaycastHit();
		if (Physics.Raycast(mainCamera.ScreenPointToRay(touch.position).origin,
			            mainCamera.ScreenPointToRay(touch.position).direction, 
			            out hit, 100f, verticalPlane))
		{
			//списывается позиция пересечения дорожки для луча от крестика к драггемуобъекту 
			Springs[touch.fingerId].transform.position = hit.point;
			
			
			//включить лучик
			LinesToCross[touch.fingerId].enabled = true;
			
			//задать точки лучика
			LinesToCross[touch.fingerId].SetPosition(0, cross.transform.position);
			LinesToCross[touch.fingerId].SetPosition(1, go.transform.position);
			
			//длина лучика от точек
			float magnitude = (go.transform.position - cross.transform.position).magnitude;
			//текстура на луче
			LinesToCross[touch.fingerId].material.mainTextureScale = new Vector2(magnitude * DotsShaderScale, 1);
			
			Quaternion Orientation = Quaternion.LookRotation(cross.transform.position - go.transform.position);
			
			if (go.tag == "MedicalHistory")
			{
				Orientation = Quaternion.LookRotation(Camera.main.transform.position - go.transform.position);
			}
			
			//вращение драггильного объекта для крестика
			Springs [touch.fingerId].connectedBody.MoveRotation(Quaternion.Slerp(go.transform.rotation,
				Orientation, Time.deltaTime * 5));
		}
	}

	/// <summary>
	/// Set by UI buttons so that a tap ending on a button does not move the cross.
	/// </summary>
	public void AnyButtonDown()
	{
		somethingpressed = true;
	}

	public void AnyButtonUp()
	{
		buttonup = true;
	}

	/// <summary>
	/// The flag is cleared here, after every Update this frame has already seen it.
	/// </summary>
	void LateUpdate()
	{
		if (buttonup)
		{
			somethingpressed = false;
			buttonup = false;
		}
	}

	/// <summary>
	/// Began starts a tap and tries a pickup. Moved cancels the tap. Ended moves the cross if it
	/// was a tap, then releases; Canceled only releases. The vertical plane renders only while some
	/// finger drags.
	/// </summary>
	private void Update()
	{
		crossIsOn = false;
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Began) {
				//когда палец касается экрана
				tap [touch.fingerId] = true;
				StartTouchPosition [touch.fingerId] = touch.position;
				PickUpItem (touch);
			}

			if (touch.phase == TouchPhase.Moved) {
				//если во время движениия чтото поднято то возможно это драггинг, да и в любом случае дрег
				if (draggedObjects [touch.fingerId] != null) {
					if (tap[touch.fingerId])
					{
						tap[touch.fingerId] = false;
					}
				}
				else
				{
					//если нибыло поднято то этот дрег мового крестика
					
					//выключить лучики
					LinesToCross [touch.fingerId].enabled = false;
					
					tap[touch.fingerId] = false;
					// Pickup is retried while dragging over empty space, so a finger can slide
					// onto an object and grab it.
					PickUpItem (touch);
				}
				
			}

			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {
				//если это нажатие по поверхности
				if (tap [touch.fingerId] && touch.phase == TouchPhase.Ended) {
					RaycastHit hit = new RaycastHit ();
					
					//если попал в поверхности
					if (Physics.Raycast (mainCamera.ScreenPointToRay (touch.position).origin,
					                    mainCamera.ScreenPointToRay (touch.position).direction, out hit, 100f, staticOnly)) {

						if(somethingpressed == false)
						{
							// The same 10% side strips as pickup are ignored when placing the
							// cross.
							if (touch.position.x > (Screen.width * 0.1f) && touch.position.x < (Screen.width * 0.9f) &&
						    	touch.position.y > 0.1f) {
								//перемещение крестика в точку тача
								cross.transform.position = hit.point;
								VerticalPlane.transform.position = hit.point;
							}
						}
					}
					
				}
				//релиз любому тачу
				if(draggedObjects[touch.fingerId]!=null)
				{
					OrganAutoPlacer placer = draggedObjects[touch.fingerId].GetComponent<OrganAutoPlacer>();

					if (placer != null)
						placer.TouchRelease();
				}

				// The slot is always cleared on release, after OrganAutoPlacer has had its
				// TouchRelease call.
				draggedObjects [touch.fingerId] = null;

				//выключить лучик
				LinesToCross [touch.fingerId].enabled = false;
			}

			//если драггед обжект нашелся запускаем движение
			if (draggedObjects [touch.fingerId] != null) 
			{
				crossIsOn = true; //пометка крестика как активированого
				//классическое движение к прицелу
				MoveItemToPosition (draggedObjects [touch.fingerId], touch);				
			} 
			else 
			{
				//прибиваем пружинку в ноль иначе она всегда тянется обратно до конца хвоста
				Springs [touch.fingerId].connectedBody = null;
			}
		}


		
		if (crossIsOn) 
		{
			verticalPlaneRenderer.enabled = true;
		} 
		else 
		{
			verticalPlaneRenderer.enabled = false;
		}
	}
}
