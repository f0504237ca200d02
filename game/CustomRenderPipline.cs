/*
 * Collects renderer and material pairs into two lists and bakes each list into a command buffer
 * that the main camera runs before forward opaque rendering. The First buffer clears and draws
 * into mConst.mLightFaceTexture, and the Second into mConst.mShadowFaceTexture, each with its own
 * clear colour. Every accepted add or remove rebuilds the whole affected buffer, sorted by
 * renderQueue, and reattaches it only while its counter is above zero. mConst must be set and
 * InitCustomRenderPipline called before adding or removing. StopRender and ReStartRender detach
 * and reattach buffers without rebuilding, and Dispose releases them.
 */
using UnityEngine.Rendering;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One draw entry: the renderer is drawn with the given material, and renderQueue sets its place in
/// the list, with lower values drawn first.
/// </summary>
public class CustomDrawCall
{
  /// <summary>
  /// CustomRenderPipline never reads this; the list is chosen by the type argument passed to
  /// AddOpaqueElement.
  /// </summary>
  public LightFaceRenderTextureType rtType;

  public Renderer renderer;

  public Material material;

  public int renderQueue = 1;
}

internal class CustomRenderPipline
{
  /// <summary>
  /// Draw entries for the first target; null until InitCustomRenderPipline runs, and null again
  /// after Dispose.
  /// </summary>
  private List<CustomDrawCall> mFirstOpaqueDrawCallList;

  private List<CustomDrawCall> mSecondOpaqueDrawCallList;

  /// <summary>
  /// Mirrors the first list's count; TryAddFirstCommandBuffer attaches the buffer only while this
  /// is above zero.
  /// </summary>
  public int mFirstOpaqueDrawCallNum;

  public int mSecondOpaqueDrawCallNum;

  private CommandBuffer mFirstOpaqueCommandBuffer;

  private CommandBuffer mSecondOpaqueCommandBuffer;

  /// <summary>
  /// Only stored and returned through Init; nothing in this class sets or reads it otherwise.
  /// </summary>
  private bool mInit;

  private Camera mainCamera;

  public Const mConst;

  public bool Init
  {
    get
    {
      return mInit;
    }
    set
    {
      mInit = value;
    }
  }

  /// <summary>
  /// Must follow assignment of mConst. The camera is captured once here, so a later camera change
  /// is not picked up. Both buffers are built even when empty, and with zero counts they stay
  /// detached.
  /// </summary>
  public void InitCustomRenderPipline()
  {
    mFirstOpaqueDrawCallList = new List<CustomDrawCall>();
    mSecondOpaqueDrawCallList = new List<CustomDrawCall>();
    mainCamera = mConst.MainCamera;
    ReSetFitstOpaqueCommandBuffer();
    ReSetSecondOpaqueCommandBuffer();
  }

  /// <summary>
  /// Gated by mConst's allow flags: if the flag is off or the entry is already listed, nothing
  /// changes. An accepted entry bumps the counter and rebuilds the buffer; for example, the first
  /// add takes the count from 0 to 1, so the buffer becomes attached.
  /// </summary>
  public void AddOpaqueElement(LightFaceRenderTextureType type, CustomDrawCall dc)
  {
    switch (type)
    {
      case LightFaceRenderTextureType.First:
        if (mConst.AllowFirstLightfaceTarget && !mFirstOpaqueDrawCallList.Contains(dc))
        {
          mFirstOpaqueDrawCallList.Add(dc);
          ++mFirstOpaqueDrawCallNum;
          ReSetFitstOpaqueCommandBuffer();
          break;
        }
        break;
      case LightFaceRenderTextureType.Second:
        if (mConst.AllowSecondLightfaceTarget && !mSecondOpaqueDrawCallList.Contains(dc))
        {
          mSecondOpaqueDrawCallList.Add(dc);
          ++mSecondOpaqueDrawCallNum;
          ReSetSecondOpaqueCommandBuffer();
          break;
        }
        break;
    }
  }

  /// <summary>
  /// Removes dc only from the list named by type; a dc absent from that list changes nothing.
  /// Removing the last entry drops the count to 0, so the rebuilt buffer stays detached and the
  /// target is no longer cleared or drawn each frame.
  /// </summary>
  public void RemoveSecondOpaqueDrawCallElement(LightFaceRenderTextureType type, CustomDrawCall dc)
  {
    if (dc == null)
      return;
    if (type == LightFaceRenderTextureType.First && mFirstOpaqueDrawCallList.Contains(dc))
    {
      mFirstOpaqueDrawCallList.Remove(dc);
      --mFirstOpaqueDrawCallNum;
      ReSetFitstOpaqueCommandBuffer();
    }
    if (type != LightFaceRenderTextureType.Second || !mSecondOpaqueDrawCallList.Contains(dc))
      return;
    mSecondOpaqueDrawCallList.Remove(dc);
    --mSecondOpaqueDrawCallNum;
    ReSetSecondOpaqueCommandBuffer();
  }

  /// <summary>
  /// Detaches the old buffer before replacing the reference, because once the field points to the
  /// new buffer the old one can no longer be removed from the camera. Returns without building when
  /// no camera was captured.
  /// </summary>
  public void ReSetFitstOpaqueCommandBuffer()
  {
    if (mainCamera == null)
      return;
    if (mFirstOpaqueCommandBuffer != null)
      mainCamera.RemoveCommandBuffer(CameraEvent.BeforeForwardOpaque, mFirstOpaqueCommandBuffer);
    mFirstOpaqueCommandBuffer = new CommandBuffer();
    mFirstOpaqueCommandBuffer.name = "FirstOpaqueCommandBuffer";
    mFirstOpaqueCommandBuffer.SetRenderTarget(mConst.mLightFaceTexture);
    mFirstOpaqueCommandBuffer.ClearRenderTarget(true, true, mConst.FirstLightFaceBackColor);
    // List.Sort is not stable, so entries sharing a renderQueue may draw in any order.
    mFirstOpaqueDrawCallList.Sort(CompareElementFunc);
    foreach (CustomDrawCall drawCall in mFirstOpaqueDrawCallList)
      mFirstOpaqueCommandBuffer.DrawRenderer(drawCall.renderer, drawCall.material);
    TryAddFirstCommandBuffer();
  }

  /// <summary>
  /// Builds the first buffer only when none exists; otherwise it does nothing, because the camera
  /// already replays the attached buffer each frame.
  /// </summary>
  public void RenderFirstOpaqueCommnad()
  {
    if (mainCamera == null)
      return;
    if (mFirstOpaqueCommandBuffer == null)
    {
      mFirstOpaqueCommandBuffer = new CommandBuffer();
      mFirstOpaqueCommandBuffer.name = "FirstOpaqueCommandBuffer";
      mFirstOpaqueCommandBuffer.SetRenderTarget(mConst.mLightFaceTexture);
      mFirstOpaqueCommandBuffer.ClearRenderTarget(true, true, mConst.FirstLightFaceBackColor);
      mFirstOpaqueDrawCallList.Sort(CompareElementFunc);
      foreach (CustomDrawCall drawCall in mFirstOpaqueDrawCallList)
        mFirstOpaqueCommandBuffer.DrawRenderer(drawCall.renderer, drawCall.material);
      TryAddFirstCommandBuffer();
    }
  }

  public void ReSetSecondOpaqueCommandBuffer()
  {
    if (mainCamera == null)
      return;
    if (mSecondOpaqueCommandBuffer != null)
      mainCamera.RemoveCommandBuffer(CameraEvent.BeforeForwardOpaque, mSecondOpaqueCommandBuffer);
    mSecondOpaqueCommandBuffer = new CommandBuffer();
    mSecondOpaqueCommandBuffer.name = "SecondOpaqueCommandBuffer";
    mSecondOpaqueCommandBuffer.SetRenderTarget(mConst.mShadowFaceTexture);
    mSecondOpaqueCommandBuffer.ClearRenderTarget(true, true, mConst.SecondLightFaceBackColor);
    mSecondOpaqueDrawCallList.Sort(CompareElementFunc);
    foreach (CustomDrawCall drawCall in mSecondOpaqueDrawCallList)
      mSecondOpaqueCommandBuffer.DrawRenderer(drawCall.renderer, drawCall.material);
    TryAddSecondCommandBuffer();
  }

  public void RenderSecondOpaqueCommnad()
  {
    if (mainCamera == null)
      return;
    if (mSecondOpaqueCommandBuffer == null)
    {
      mSecondOpaqueCommandBuffer = new CommandBuffer();
      mSecondOpaqueCommandBuffer.name = "SecondOpaqueCommandBuffer";
      mSecondOpaqueCommandBuffer.SetRenderTarget(mConst.mShadowFaceTexture);
      mSecondOpaqueCommandBuffer.ClearRenderTarget(true, true, mConst.SecondLightFaceBackColor);
      mSecondOpaqueDrawCallList.Sort(CompareElementFunc);
      foreach (CustomDrawCall drawCall in mSecondOpaqueDrawCallList)
        mSecondOpaqueCommandBuffer.DrawRenderer(drawCall.renderer, drawCall.material);
      TryAddSecondCommandBuffer();
    }
  }

  /// <summary>
  /// Sorts by ascending renderQueue: queues 3, 1, 2 draw as 1, 2, 3.
  /// </summary>
  private int CompareElementFunc(CustomDrawCall element1, CustomDrawCall element2)
  {
    return element1.renderQueue.CompareTo(element2.renderQueue);
  }

  /// <summary>
  /// Lazily builds whichever buffers are missing; once both exist, a call does no work.
  /// </summary>
  public void Render()
  {
    RenderFirstOpaqueCommnad();
    RenderSecondOpaqueCommnad();
  }

  /// <summary>
  /// After disposal the list is null, so InitCustomRenderPipline must run again before any add or
  /// remove.
  /// </summary>
  public void FirstOpaqueCommandDispose()
  {
    if (mFirstOpaqueCommandBuffer != null)
    {
      mFirstOpaqueCommandBuffer.Clear();
      mFirstOpaqueCommandBuffer.Release();
      mFirstOpaqueCommandBuffer = null;
    }
    mFirstOpaqueDrawCallList.Clear();
    mFirstOpaqueDrawCallList = null;
  }

  public void SecondOpaqueCommandDispose()
  {
    if (mSecondOpaqueCommandBuffer != null)
    {
      mSecondOpaqueCommandBuffer.Clear();
      mSecondOpaqueCommandBuffer.Release();
      mSecondOpaqueCommandBuffer = null;
    }
    mSecondOpaqueDrawCallList.Clear();
    mSecondOpaqueDrawCallList = null;
  }

  public void Dispose()
  {
    FirstOpaqueCommandDispose();
    SecondOpaqueCommandDispose();
  }

  /// <summary>
  /// Detaches both buffers but keeps them and their lists, so ReStartRender can reattach them
  /// without rebuilding.
  /// </summary>
  public void StopRender()
  {
    if (!(mainCamera != null))
      return;
    if (mFirstOpaqueCommandBuffer != null)
      mainCamera.RemoveCommandBuffer(CameraEvent.BeforeForwardOpaque, mFirstOpaqueCommandBuffer);
    if (mSecondOpaqueCommandBuffer == null)
      return;
    mainCamera.RemoveCommandBuffer(CameraEvent.BeforeForwardOpaque, mSecondOpaqueCommandBuffer);
  }

  /// <summary>
  /// Reattaches through the TryAdd helpers, so a buffer whose count is zero stays detached.
  /// </summary>
  public void ReStartRender()
  {
    if (mainCamera == null)
      return;
    if (mFirstOpaqueCommandBuffer != null)
      TryAddFirstCommandBuffer();
    if (mSecondOpaqueCommandBuffer == null)
      return;
    TryAddSecondCommandBuffer();
  }

  /// <summary>
  /// Removing first keeps at most one attachment of the buffer when this is called repeatedly.
  /// </summary>
  private void TryAddFirstCommandBuffer()
  {
    mainCamera.RemoveCommandBuffer(CameraEvent.BeforeForwardOpaque, mFirstOpaqueCommandBuffer);
    if (mFirstOpaqueDrawCallNum <= 0)
      return;
    mainCamera.AddCommandBuffer(CameraEvent.BeforeForwardOpaque, mFirstOpaqueCommandBuffer);
  }

  private void TryAddSecondCommandBuffer()
  {
    mainCamera.RemoveCommandBuffer(CameraEvent.BeforeForwardOpaque, mSecondOpaqueCommandBuffer);
    if (mSecondOpaqueDrawCallNum <= 0)
      return;
    mainCamera.AddCommandBuffer(CameraEvent.BeforeForwardOpaque, mSecondOpaqueCommandBuffer);
  }
}
