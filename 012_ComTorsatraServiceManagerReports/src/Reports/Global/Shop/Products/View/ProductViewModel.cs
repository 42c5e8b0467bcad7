/*
 * Backs the product editing window: for a new product when productId is null, and for an existing
 * one otherwise. Load either applies defaults or fetches the product and copies its faces, types,
 * per-type properties and status into the view model. Changing ProductType or PriceType swaps in a
 * per-type sub view model, which is cached per enum value. Save assembles a Product from the
 * selections and the sub view models, and passes the repository outcome to OnSave.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.PriceTypes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.PriceTypes.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.ProductTypes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.ProductTypes.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.View {
  internal class ProductViewModel : AsyncSaveViewModel, IAsyncLoadViewModel {
    private readonly BLBaseGUID productId;
    private readonly ShopRepository repository;
    /// <summary>
    /// Editors are created on a type's first selection and reused afterwards, so values typed under
    /// one type survive switching to another type and back.
    /// </summary>
    private readonly System.Collections.Generic.IDictionary<ProductType, ProductTypeViewModel>
      productTypeViewModels;
    private readonly System.Collections.Generic.IDictionary<PriceType, PriceTypeViewModel>
      priceTypeViewModels;

    private ProductType productType;

    private ProductTypeViewModel productTypeViewModel;
    private PriceType priceType;
    private PriceTypeViewModel priceTypeViewModel;
    private bool activateNow;

    public ProductViewModel(BLBaseGUID productId, ShopRepository repository, ProductData data) {
      this.productId = productId;
      this.repository = repository;

      productTypeViewModels =
        new System.Collections.Generic.Dictionary<ProductType, ProductTypeViewModel>();
      priceTypeViewModels = new System.Collections.Generic.Dictionary<PriceType, PriceTypeViewModel>();

      // Edit mode means an existing product. There the face selection is read-only, so faces can
      // only be chosen when creating.
      IsEditMode = productId != null;

      FacesViewModel = new GroupedMultiSelectViewModel<string>();
      FacesViewModel.Init(data.FacesByDomains);
      FacesViewModel.IsReadOnly = IsEditMode;

      ProductTypeList = data.ProductTypeNames.GetItemViewModels<ProductType>();
      PriceTypeList = data.PriceTypeNames.GetItemViewModels<PriceType>();
    }

    public bool IsEditMode { get; }

    public GroupedMultiSelectViewModel<string> FacesViewModel { get; }


    public ObservableCollection<ItemViewModel<ProductType>> ProductTypeList { get; }

    public ProductType ProductType {
      get => productType;
      set {
        SetPropertyValue(ref productType, value);
        // Runs after the field is stored because the handler reads productType, not the value.
        // Setting the same value again simply re-selects the cached editor.
        OnProductTypeChanged();
      }
    }

    public ProductTypeViewModel ProductTypeViewModel {
      get => productTypeViewModel;
      set => SetPropertyValue(ref productTypeViewModel, value);
    }

    public ObservableCollection<ItemViewModel<PriceType>> PriceTypeList { get; }

    public PriceType PriceType {
      get => priceType;
      set {
        SetPropertyValue(ref priceType, value);
        OnPriceTypeChanged();
      }
    }

    public PriceTypeViewModel PriceTypeViewModel {
      get => priceTypeViewModel;
      set => SetPropertyValue(ref priceTypeViewModel, value);
    }

    public bool ActivateNow {
      get => activateNow;
      set => SetPropertyValue(ref activateNow, value);
    }

    private void OnProductTypeChanged() {
      // Create throws ArgumentOutOfRangeException for a type without an editor, such as
      // ProductType.Dia, so that exception surfaces from the setter.
      if(!productTypeViewModels.ContainsKey(productType)) {
        productTypeViewModels[productType] = ProductTypeViewModel.Create(productType);
      }

      ProductTypeViewModel = productTypeViewModels[productType];
    }

    private void OnPriceTypeChanged() {
      if(!priceTypeViewModels.ContainsKey(priceType)) {
        priceTypeViewModels[priceType] = PriceTypeViewModel.Create(priceType);
      }

      PriceTypeViewModel = priceTypeViewModels[priceType];
    }

    public async Task Load() {
      // A null id means a new product, so defaults are applied without calling the repository.
      if(productId == null) {
        SetDefault();
      } else {
        var response = await repository.GetProduct(productId);
        // When the response is not loaded, the view model keeps its current state. Single throws
        // unless exactly one object came back.
        if(response.IsLoaded) {
          var product = response.Objects.Cast<Product>().Single();
          SetProduct(product);
        }
      }
    }

    private void SetDefault() {
      FacesViewModel.SelectAll();
      // Assigning the type properties here also creates their editors, which Save later reads.
      ProductType = ProductType.Clc;
      PriceType = PriceType.Dia;
    }

    private void SetProduct(Product product) {
      FacesViewModel.SelectedKeys = product.Faces;
      // ProductType must be set before SetProps is called, because the setter is what points
      // ProductTypeViewModel at this product's editor; the same holds for PriceType below.
      ProductType = product.ProductType;
      ProductTypeViewModel.SetProps(product.ProductProperties);
      PriceType = product.PriceType;
      PriceTypeViewModel.SetProps(product.PriceProperties);
      // Any status other than Active leaves the switch off, and Save then writes Disabled.
      ActivateNow = product.Status == ProductStatus.Active;
    }

    protected override async Task Save() {
      // Built from the backing fields, with productId staying null for a new product. Each
      // editor's Save returns a fresh properties object, and ActivateNow maps only to Active or
      // Disabled.
      var product = new Product(productId) {
        Faces = FacesViewModel.SelectedKeys,
        PriceType = priceType,
        PriceProperties = priceTypeViewModel.Save(),
        ProductType = productType,
        ProductProperties = productTypeViewModel.Save(),
        Status = activateNow ? ProductStatus.Active : ProductStatus.Disabled
      };

      var response = await repository.SetProduct(product);
      // OnSave receives only whether the repository call reported the data as loaded, not the
      // response itself.
      base.OnSave(response.IsLoaded);
    }
  }
}
