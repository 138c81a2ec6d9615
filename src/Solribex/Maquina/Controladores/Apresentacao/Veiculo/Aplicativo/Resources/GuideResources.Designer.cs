namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.Resources {
    /// <summary>
    ///   Uma classe de recurso de tipo de alta segurança, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Esta classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str, ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class GuideResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal GuideResources() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por esta classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplica" +
                            "tivo.Resources.GuideResources", typeof(GuideResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam esta classe de recurso de tipo de alta segurança.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static byte[] adicionar_bandeira {
            get {
                object obj = ResourceManager.GetObject("adicionar_bandeira", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] bandeira_menu {
            get {
                object obj = ResourceManager.GetObject("bandeira_menu", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] bordadura_menu {
            get {
                object obj = ResourceManager.GetObject("bordadura_menu", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] cancelar {
            get {
                object obj = ResourceManager.GetObject("cancelar", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] corte_automatico {
            get {
                object obj = ResourceManager.GetObject("corte_automatico", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] corte_manual {
            get {
                object obj = ResourceManager.GetObject("corte_manual", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] corte_secao_menu {
            get {
                object obj = ResourceManager.GetObject("corte_secao_menu", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] criar_bordadura {
            get {
                object obj = ResourceManager.GetObject("criar_bordadura", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] curva_ab_menu {
            get {
                object obj = ResourceManager.GetObject("curva_ab_menu", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] curva_livre {
            get {
                object obj = ResourceManager.GetObject("curva_livre", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] gerar_curva {
            get {
                object obj = ResourceManager.GetObject("gerar_curva", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] gerenciar_ab {
            get {
                object obj = ResourceManager.GetObject("gerenciar_ab", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] IconAlarmes {
            get {
                object obj = ResourceManager.GetObject("IconAlarmes", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] IconAntena {
            get {
                object obj = ResourceManager.GetObject("IconAntena", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] IconBarraDeLuz {
            get {
                object obj = ResourceManager.GetObject("IconBarraDeLuz", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] IconConfiguracao {
            get {
                object obj = ResourceManager.GetObject("IconConfiguracao", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] IconDados {
            get {
                object obj = ResourceManager.GetObject("IconDados", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] IconGps {
            get {
                object obj = ResourceManager.GetObject("IconGps", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] IconInformacao {
            get {
                object obj = ResourceManager.GetObject("IconInformacao", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] IconNavegacao {
            get {
                object obj = ResourceManager.GetObject("IconNavegacao", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] IconSecaoCentral {
            get {
                object obj = ResourceManager.GetObject("IconSecaoCentral", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] IconSecoes {
            get {
                object obj = ResourceManager.GetObject("IconSecoes", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] IconSistema {
            get {
                object obj = ResourceManager.GetObject("IconSistema", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] IconStatus {
            get {
                object obj = ResourceManager.GetObject("IconStatus", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] IconVeiculo {
            get {
                object obj = ResourceManager.GetObject("IconVeiculo", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] IconVoltar {
            get {
                object obj = ResourceManager.GetObject("IconVoltar", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] importar {
            get {
                object obj = ResourceManager.GetObject("importar", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] manobra {
            get {
                object obj = ResourceManager.GetObject("manobra", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] manobra_direita {
            get {
                object obj = ResourceManager.GetObject("manobra_direita", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] manobra_esquerda {
            get {
                object obj = ResourceManager.GetObject("manobra_esquerda", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] margem_bordadura {
            get {
                object obj = ResourceManager.GetObject("margem_bordadura", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] ocultar {
            get {
                object obj = ResourceManager.GetObject("ocultar", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] pause {
            get {
                object obj = ResourceManager.GetObject("pause", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] Play {
            get {
                object obj = ResourceManager.GetObject("Play", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] ponto_a {
            get {
                object obj = ResourceManager.GetObject("ponto_a", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] ponto_b {
            get {
                object obj = ResourceManager.GetObject("ponto_b", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] reajustar {
            get {
                object obj = ResourceManager.GetObject("reajustar", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] realinhar {
            get {
                object obj = ResourceManager.GetObject("realinhar", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] remover_bandeira {
            get {
                object obj = ResourceManager.GetObject("remover_bandeira", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] reta_ab_menu {
            get {
                object obj = ResourceManager.GetObject("reta_ab_menu", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] seta_dianteira {
            get {
                object obj = ResourceManager.GetObject("seta_dianteira", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] seta_direita {
            get {
                object obj = ResourceManager.GetObject("seta_direita", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] seta_esquerda {
            get {
                object obj = ResourceManager.GetObject("seta_esquerda", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] seta_ponto_zero {
            get {
                object obj = ResourceManager.GetObject("seta_ponto_zero", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] seta_traseira {
            get {
                object obj = ResourceManager.GetObject("seta_traseira", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] tipos_de_linhas {
            get {
                object obj = ResourceManager.GetObject("tipos_de_linhas", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] voltar {
            get {
                object obj = ResourceManager.GetObject("voltar", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
