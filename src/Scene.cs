/// <summary>
/// Base of the client-logic scenes. A scene answers the view's requests for its part of the game:
/// Init registers its ClCvEventMgr handlers through InitHandler.
/// </summary>
public class Scene
{
	public ClientLogic _clientLogic;
	public SceneId _sceneId { get; private set; }

	public Scene(ClientLogic clientLogic, SceneId sceneId)
	{
		_clientLogic = clientLogic;
		_sceneId = sceneId;
		// Other scenes find it by its id (ClientLogic.GetScene)
		_clientLogic.AddScene(this);
	}

	public virtual void Init()
	{
		InitHandler();
	}

	public virtual void InitHandler()
	{
	}
}
