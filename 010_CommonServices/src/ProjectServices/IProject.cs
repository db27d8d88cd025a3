/*
 * Defines the project life-cycle states and the contract for loading and saving a project file,
 * exposing its persist objects and change flag; Loading and Saving use CancelEventHandler, so
 * subscribers can set Cancel.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;


namespace CommonServices.ProjectServices
{
    /// <summary>
    /// Life cycle of project
    /// </summary>
    public enum ProjectStatesEnum{New,Loading,Loaded,Saving,Saved  }
    /// <summary>
    /// Project Interface
    /// </summary>
    public interface IProject
    {
        ProjectStatesEnum State { get; }
        event CancelEventHandler Loading;
        event EventHandler Loaded;
        event CancelEventHandler Saving;
        event EventHandler Saved;
        HybridDictionary PersistObjects { get; }
        string FilePath { get; }
        bool HasChanges { get; }
        void Save(string filepath);
        void Load(string filepath, bool empty);
    }
}
