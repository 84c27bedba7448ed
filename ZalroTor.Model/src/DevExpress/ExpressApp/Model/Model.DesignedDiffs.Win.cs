/*
 * Declares an empty public class in the model namespace, with no members.
 */
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.DC;

namespace DevExpress.ExpressApp.Model {
    public class ModelNodeListCreator {
    }
}
