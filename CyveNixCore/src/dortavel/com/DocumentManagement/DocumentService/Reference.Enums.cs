namespace dortavel.com.DocumentManagement.DocumentService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LinkType", Namespace="http://DortaVel.com/DocumentManagement/DocumentService/")]
    public enum LinkType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cupboard = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Workbook = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Inset = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Predefined", Namespace="http://DortaVel.com/DocumentManagement/DocumentService/")]
    public enum Predefined : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Standard = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ixriren = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TreeType", Namespace="http://DortaVel.com/DocumentManagement/DocumentService/")]
    public enum TreeType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Office = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Yearly = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Legal = 2,
    }
}
