/*
 * Bindable state for browsing documents: a chosen dossier type and dossier, plus a three-level
 * tree in which cupboards, workbooks and inserts each have a collection and a selected item.
 * EnteredText and AutoCompleteSuggestions support looking up dossiers from typed text.
 * PropertyChanged lets bound views update when values change.
 */
using CyveNix.Core.Models.Documents;
using CyveNix.Core.Models.Dossier;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using MvvmCross.Core.ViewModels;
using System.ComponentModel;
using System.Runtime.CompilerServices;


namespace CyveNix.Core {
    public interface IDocumentViewModel : INotifyPropertyChanged {
        DossierType DossierTypeSelected { get; set; }
        DocumentTree SelectedCupboard { get; set; }
        DocumentTree SelectedWorkBook { get; set; }
        DocumentTree SelectedInsert { get; set; }
        Dossier CurrentDossier {get;set;}
        ObservableCollection<DocumentTree> Cupboards { get; set; }
        ObservableCollection<DocumentTree> WorkBooks { get; set; }
        ObservableCollection<DocumentTree> Inserts { get; set; }
        string EnteredText { get; set; }
        List<Dossier> AutoCompleteSuggestions { get; set; }
        List<DossierType> DossierType { get; }
    }
}
