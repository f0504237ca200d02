/*
 * Services the story system gets from the game client. They cover quality and UI mask layer
 * settings, the UI camera, the hero and the default font, and story configs. They also cover
 * per-frame and next-frame action scheduling, JSON deserialization, lookup of types by name and
 * the preload resource list. Last come notifications for each stage of loading and playing a
 * story.
 */
using System;
using System.Collections.Generic;
using MUEngine;
using UnityEngine;

namespace PrilaTia.Story
{
    public interface IStoryClientProxy
    {
        bool IsHighQuality { get; }
        int MaskUILayer { get; }

        Camera GetUICamera();

        MUActorEntity GetHero();

        string GetDefaultFontName();

        StoryConfig CreateDefaultConfig();

        StoryConfig GetStoryConfig(string storyName);

        void RegisterUpdateAction(Action updateAction);

        void AddNextFrameExecuteAction(Action nfAction);

        T UnserializeJson<T>(string jsonString);

        Type GetTypeByName(string typeName);

        List<string> GetPreloadResourceList();

        void LoadStarted(int storyID);

        void FadeInStarted(MUStory story);
        void PrePlayStarted(MUStory story);
        void PlayStarted(MUStory story);
        void PrePlayFinished(MUStory story);
        void PlayFinished(StoryConfig config);
    }
}
