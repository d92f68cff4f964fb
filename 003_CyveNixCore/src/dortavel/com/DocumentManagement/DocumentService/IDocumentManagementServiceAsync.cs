namespace dortavel.com.DocumentManagement.DocumentService
{
	using System.ServiceModel;
	using dortavel.com.DocumentManagement.DocumentService;
}
