/// <summary>
/// Abstract base whose subclasses supply init, teardown, pre-render, render and post-render steps,
/// the last two receiving a PostEffectRenderContext.
/// </summary>
public abstract class PostEffectComponent
{
    public abstract void OnInit();

    public abstract void OnDestroy();

    public abstract void OnPreRender();

    public abstract void Render(PostEffectRenderContext context);

    public abstract void OnPostRender(PostEffectRenderContext contex);
}
