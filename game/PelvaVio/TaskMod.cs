/*
 * Hands callbacks, with or without an argument, to the engine task manager reached through
 * MURoot.TaskMgr. Each new instance overwrites the static Instance, so Instance returns the most
 * recently constructed one.
 */
using System;
using MUEngine;

namespace PelvaVio
{
    public class TaskMod : PrilaTia
    {
        private static TaskMod sInstance;

        public TaskMod()
        {
            sInstance = this;
        }

        public static TaskMod Instance
        {
            get
            {
                return sInstance;
            }
        }

        public void CreateTask(System.Action func)
        {
            var taskManager = MURoot.TaskMgr;
            taskManager.AddTask(func);
        }

        public void CreateTask(System.Action<object> func, object arg)
        {
            var taskManager = MURoot.TaskMgr;
            taskManager.AddTask(func, arg);
        }


        public void Release()
        {
        }
    }
}
